/*
 * Exchanges product data with a shop web service through form POSTs whose replies are parsed as
 * XML, mostly read under a koperta root. Every request builds a fresh NewWebservice from
 * Wejscie.ConnStrEmo and Wejscie.IdUstawienia, sets credentials from Wejscie.Login and
 * Wejscie.Pwd, and posts to a URL from GenerateUrl or to a fixed path under Wejscie.Url. Products
 * the shop confirms become ProduktOutPut records in Wyjscie.Produkty, and each problem becomes an
 * EventLogHelper in evLog. PobierzProdukty reads the shop's products back into a DataSet, either
 * in one request or in sorted id ranges of fifty handled by PobieranieProduktow.
 */
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.RequestBuilder;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using ixraLio.objekty;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Every method reads its settings from Wejscie and appends to evLog and Wyjscie.Produkty, and
    /// none of them clears those lists. Results from successive calls on one instance therefore
    /// accumulate until the caller takes them. Dokladna and SetAtrybut send the single product held
    /// in Wejscie.Produkt, so a caller sending several products through one instance sets that
    /// property before each call.
    /// </summary>
    internal class Webserwis : IProdukt
    {
        /// <summary>
        /// UpdateCache returns this list after its request to the shop. The constructor starts it
        /// as an empty list.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Collects warnings, critical errors and slow-request notices from every method, tagged
        /// with Wejscie.IdUstawienia and, where known, the product symbol. The methods return only
        /// a bool, so this list is where the caller finds out why a call failed.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Sent as text through ToString() next to szukajNazwa in the product download requests.
        /// </summary>
        public czegoSzukac szukajCo { get; set; }

        /// <summary>
        /// Search text for product downloads. With the id-list algorithm it is always posted, even
        /// when empty. With the single-request algorithm it is posted only when it is not null or
        /// whitespace.
        /// </summary>
        public string szukajNazwa { get; set; }

        /// <summary>
        /// Request settings and current product data. Nested members such as Produkt, Opcje and
        /// Produkt.Cena are dereferenced without null checks by the send methods, so the caller
        /// fills them before calling.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Its Produkty list receives one ProduktOutPut for each product the shop confirms,
        /// carrying the shop id, symbol, price and quantity.
        /// </summary>
        public output Wyjscie { get; set; }

        #region
        /// <summary>
        /// Creates the containers so that methods can append to evLog, CacheObject and Wyjscie
        /// without checking for null. Wejscie starts as a fresh input that the caller still has to
        /// populate.
        /// </summary>
        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }
        #endregion

        /// <summary>
        /// Returns a new empty list on each call and contacts nothing.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Appends an endpoint suffix to Wejscie.Url with no separator, so Url must already end
        /// where the suffix begins. With modrewrite the suffix is path-style, otherwise a query
        /// string; for example a base ending in a slash gives ".../plik,11.htm" or ".../?plik=11"
        /// for Dokladna. Any other Metody value yields an empty string, which is then posted to as
        /// is. The method is virtual, so a subclass can supply different paths.
        /// </summary>
        protected virtual string GenerateUrl(Metody metoda, bool modrewrite = true)
        {
            if (modrewrite)
            {
                switch (metoda)
                {
                    case Metody.PobierzProdukty:
                        return Wejscie.Url + @"plik,1.htm";

                    case Metody.Szybka:
                        return Wejscie.Url + @"plika,11,xml.htm";

                    case Metody.Dokladna:
                        return Wejscie.Url + @"plik,11.htm";

                    case Metody.DokladnaAtrybuty:
                        return Wejscie.Url + @"plik,33.htm";

                    case Metody.WyczyscCache:
                        return Wejscie.Url + @"plika,9999,xml.htm";

                    default:
                        return string.Empty;
                }
            }
            else
            {
                // The send methods and CleanCache always pass or default to true. This
                // query-string branch is reached only by the product download calls when
                // Wejscie.Opcje.ModRewrite is false.
                switch (metoda)
                {
                    case Metody.PobierzProdukty:
                        return Wejscie.Url + @"?plik=1";

                    case Metody.Szybka:
                        return Wejscie.Url + @"?plik=1&action=xml.htm";

                    case Metody.Dokladna:
                        return Wejscie.Url + @"?plik=11";

                    case Metody.DokladnaAtrybuty:
                        return Wejscie.Url + @"?plik=33";

                    case Metody.WyczyscCache:
                        return Wejscie.Url + @"?plik=9999&action=xml";

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Sends the complete data of the single product in Wejscie.Produkt in one POST. It returns
        /// false only when the HTTP exchange fails or the reply cannot be processed. A reply whose
        /// error element is non-zero is logged as a warning but leaves the result true, and a reply
        /// with no error element returns true without logging anything. On a reply with error "0"
        /// and a produkt element, one ProduktOutPut is added to Wyjscie.Produkty.
        /// </summary>
        public bool Dokladna()
        {
            bool zwrot = true;
            Int64 id = 0;
            string xml = null;
            // Serializes the warehouse data in Wejscie.Produkt.Stan.Magazyn with XmlSerializer
            // into UTF-8 bytes and turns them back into a string. That string is sent later as the
            // magazyny parameter, without the ampersand replacement that SetAtrybut and Szybka
            // apply.
            XmlSerializer stewardSerializer = new XmlSerializer(typeof(ERP.web.cmagazyn));
            using (MemoryStream memStream = new MemoryStream())
            using (XmlTextWriter xmlWriter = new XmlTextWriter(memStream, Encoding.UTF8))
            {
                stewardSerializer.Serialize(xmlWriter, Wejscie.Produkt.Stan.Magazyn);
                xml = Serializacja.UTF8ByteArrayToString(memStream.ToArray());
            }
            // The builder is used through its MetodaDokladna view. Every property set below is
            // turned into POST parameters by GenerujParametry, using the variable list from
            // RequestBuilder_Variables.WebserwisDokladna.
            RequestBuilder.MetodaDokladna dokladna = new RequestBuilder.RequestBuilder();
            dokladna.auth_pwd = Wejscie.Pwd;
            dokladna.auth_user = Wejscie.Login;
            dokladna.p_Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            // Price levels 1 and 2 come from p_Cena and p_Hurt, and levels 3 to 9 come from the
            // matching PoziomN fields. The Netto block below uses the same mapping.
            dokladna.Brutto1 = Wejscie.Produkt.Cena.Brutto.p_Cena;
            dokladna.Brutto2 = Wejscie.Produkt.Cena.Brutto.p_Hurt;
            dokladna.Brutto3 = Wejscie.Produkt.Cena.Brutto.Poziom3;
            dokladna.Brutto4 = Wejscie.Produkt.Cena.Brutto.Poziom4;
            dokladna.Brutto5 = Wejscie.Produkt.Cena.Brutto.Poziom5;
            dokladna.Brutto6 = Wejscie.Produkt.Cena.Brutto.Poziom6;
            dokladna.Brutto7 = Wejscie.Produkt.Cena.Brutto.Poziom7;
            dokladna.Brutto8 = Wejscie.Produkt.Cena.Brutto.Poziom8;
            dokladna.Brutto9 = Wejscie.Produkt.Cena.Brutto.Poziom9;
            dokladna.cechaNazwa = Wejscie.Produkt.Atrybut.Nazwa;
            dokladna.cechaNazwa2 = Wejscie.Produkt.Atrybut.Nazwa2;
            dokladna.cechaWartosc = Wejscie.Produkt.Atrybut.Wartosc;
            dokladna.cechaWartosc2 = Wejscie.Produkt.Atrybut.Wartosc2;
            dokladna.dbName = Wejscie.DBName;
            dokladna.Dostawa = Wejscie.Produkt.Stan.Dostawa;
            dokladna.imgUsun = Wejscie.Opcje.imgUsun;
            dokladna.MetaDescription = Wejscie.Produkt.Opis.MetaDescription;
            dokladna.MetaKeywords = Wejscie.Produkt.Opis.MetaKeywords;
            dokladna.MetaTag = Wejscie.Produkt.Opis.MetaTag;
            dokladna.MetaTitle = Wejscie.Produkt.Opis.MetaTitle;
            dokladna.Netto1 = Wejscie.Produkt.Cena.Netto.p_Cena;
            dokladna.Netto2 = Wejscie.Produkt.Cena.Netto.p_Hurt;
            dokladna.Netto3 = Wejscie.Produkt.Cena.Netto.Poziom3;
            dokladna.Netto4 = Wejscie.Produkt.Cena.Netto.Poziom4;
            dokladna.Netto5 = Wejscie.Produkt.Cena.Netto.Poziom5;
            dokladna.Netto6 = Wejscie.Produkt.Cena.Netto.Poziom6;
            dokladna.Netto7 = Wejscie.Produkt.Cena.Netto.Poziom7;
            dokladna.Netto8 = Wejscie.Produkt.Cena.Netto.Poziom8;
            dokladna.Netto9 = Wejscie.Produkt.Cena.Netto.Poziom9;
            dokladna.p_BestSeller = Wejscie.Produkt.AtrybutyProduktu.p_BestSeller;
            // p_Cena and p_CenaBrutto repeat the values already sent as Netto1 and Brutto1, so the
            // same prices travel under two parameter names.
            dokladna.p_Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
            dokladna.p_CenaBrutto = Wejscie.Produkt.Cena.Brutto.p_Cena;
            dokladna.p_CenaPromo = Wejscie.Produkt.Cena.Netto.p_CenaPromo;
            dokladna.p_CenaPromoBrutto = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
            dokladna.p_CenaPromoHurt = Wejscie.Produkt.Cena.Netto.p_CenaHurtPromo;
            dokladna.p_CenaPromoHurtBrutto = Wejscie.Produkt.Cena.Brutto.p_CenaHurtPromo;
            dokladna.p_CenaSRP = Wejscie.Produkt.Cena.Netto.p_SRP;
            dokladna.p_CenaSRPBrutto = Wejscie.Produkt.Cena.Brutto.p_SRP;
            dokladna.p_CenaZakupu = Wejscie.Produkt.Cena.Netto.p_CenaZakupu;
            dokladna.p_CzasDostepnosci = Wejscie.Produkt.Stan.p_CzasDostepnosci;
            dokladna.p_CzasDostepnosciTypJest = Wejscie.Produkt.Stan.typDost;
            dokladna.p_CzasDostepnosciTypNieMa = Wejscie.Produkt.Stan.typNieDost;
            dokladna.p_DataPromocji = Wejscie.Produkt.Wlasciwosci.p_DataPromocji;
            dokladna.p_DataPromocjiHurt = Wejscie.Produkt.Wlasciwosci.p_DataPromocjiHurt;
            dokladna.p_DostawaGratis = Wejscie.Produkt.AtrybutyProduktu.p_DostawaGratis;
            dokladna.p_Dostawca = Wejscie.Produkt.Opis.p_Dystrybutor;
            dokladna.p_Dostepny = Wejscie.Produkt.Stan.p_Dostepny;
            dokladna.p_Flaga = Wejscie.Produkt.Wlasciwosci.Flaga;
            dokladna.p_FlagaWartosc = Wejscie.Produkt.Wlasciwosci.FlagaWartosc;
            dokladna.p_Grupa = Wejscie.Produkt.Opis.p_Grupa;
            dokladna.p_GrupaId = Wejscie.Produkt.Opis.p_GrupaId;
            dokladna.p_Ilosc = Wejscie.Produkt.Stan.Ilosc;
            dokladna.p_JM = Wejscie.Produkt.Opis.p_JM;
            dokladna.p_KluczObcy = Wejscie.Produkt.Wlasciwosci.p_KluczObcy;
            // A null barcode becomes an empty string so the parameter is still sent. Unlike p_Url
            // below, a whitespace-only barcode is passed through unchanged.
            dokladna.p_KodKreskowy = string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy) ? string.Empty : Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
            dokladna.p_Komplet = Wejscie.Produkt.Stan.xmlKomplet;
            dokladna.p_SposobDostawy = Wejscie.Produkt.Stan.SposobDostawy;
            dokladna.p_PlanowanaDostawa = Wejscie.Produkt.Stan.PlanowanaDostawa;
            dokladna.p_MinOrder = Wejscie.Produkt.Stan.p_MinOrder;
            dokladna.p_Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
            dokladna.p_Negocjuj = Wejscie.Produkt.AtrybutyProduktu.p_Negocjuj;
            dokladna.p_Nowosc = Wejscie.Produkt.AtrybutyProduktu.p_Nowosc;
            dokladna.p_NumerDostawcy = Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy;
            dokladna.p_Opis = Wejscie.Produkt.Opis.p_Opis;
            dokladna.p_PKWIU = Wejscie.Produkt.Wlasciwosci.p_PKWIU;
            dokladna.p_PN = Wejscie.Produkt.Wlasciwosci.p_PN;
            dokladna.p_Producent = Wejscie.Produkt.Opis.p_Producent;
            dokladna.p_Promocja = Wejscie.Produkt.AtrybutyProduktu.p_Promocja;
            dokladna.p_PromocjaHurt = Wejscie.Produkt.AtrybutyProduktu.p_PromocjaHurt;
            dokladna.p_Rezerwacja = Wejscie.Produkt.Stan.p_Rezerwacja;
            dokladna.p_Skrot = Wejscie.Produkt.Opis.p_Skrot;
            dokladna.p_Start = Wejscie.Produkt.AtrybutyProduktu.p_Start;
            dokladna.p_StatusDostepnosci = Wejscie.Produkt.Stan.p_StatusDostepnosci;
            dokladna.p_StatusDostepnosciId = Wejscie.Produkt.Stan.p_StatusDostepnosciId;
            dokladna.p_SymbolRodzica = Wejscie.Produkt.Wlasciwosci.symbolRodzica;
            dokladna.p_UsunGradacje = Wejscie.Opcje.gradacjaUsun;
            dokladna.p_Uwaga = Wejscie.Produkt.Opis.p_Uwaga;
            dokladna.p_VAT = Wejscie.Produkt.Cena.p_VAT;
            dokladna.p_VATSymbol = Wejscie.Produkt.Cena.p_VATSymbol;
            dokladna.p_Waga = Wejscie.Produkt.Wlasciwosci.p_Waga;
            dokladna.p_Waluta = Wejscie.Produkt.Cena.p_Waluta;
            dokladna.p_Waluta2 = Wejscie.Produkt.Cena.p_Waluta2;
            dokladna.p_Waluta3 = Wejscie.Produkt.Cena.p_Waluta3;
            dokladna.p_Waluta4 = Wejscie.Produkt.Cena.p_Waluta4;
            dokladna.p_Waluta5 = Wejscie.Produkt.Cena.p_Waluta5;
            dokladna.p_Waluta6 = Wejscie.Produkt.Cena.p_Waluta6;
            dokladna.p_Waluta7 = Wejscie.Produkt.Cena.p_Waluta7;
            dokladna.p_Waluta8 = Wejscie.Produkt.Cena.p_Waluta8;
            dokladna.p_Waluta9 = Wejscie.Produkt.Cena.p_Waluta9;
            dokladna.p_Widok = Wejscie.Produkt.Stan.p_Widok;
            dokladna.p_WyborSpedytora = Wejscie.Produkt.AtrybutyProduktu.p_WyborSpedytora;
            dokladna.p_Wyprzedaz = Wejscie.Produkt.AtrybutyProduktu.p_Wyprzedaz;
            dokladna.p_Zapowiedz = Wejscie.Produkt.AtrybutyProduktu.p_Zapowiedz;
            // A null or empty source becomes an empty string.
            dokladna.p_Zrodlo = !string.IsNullOrEmpty(Wejscie.Zrodlo) ? Wejscie.Zrodlo : string.Empty;
            dokladna.paczkaSK = Wejscie.Opcje.PaczkaSK;
            dokladna.pro_KluczObcy = Wejscie.Produkt.Wlasciwosci.pro_KluczObcy;
            dokladna.symbolToId = Wejscie.Opcje.SymbolToId;
            dokladna.p_bezPromocji = Wejscie.Opcje.bezPromocji;
            dokladna.p_czyMaAtrybuty = Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty;
            dokladna.p_Aplikacja = Wejscie.AplikacjaID;
            // Null, empty and whitespace-only URLs all become an empty string.
            dokladna.p_Url = string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_URL) ? string.Empty : Wejscie.Produkt.Wlasciwosci.p_URL;
            dokladna.p_Wysokosc = Wejscie.Produkt.Wlasciwosci.p_Wysokosc;
            dokladna.p_Szerokosc = Wejscie.Produkt.Wlasciwosci.p_Szerokosc;
            dokladna.p_Glebokosc = Wejscie.Produkt.Wlasciwosci.p_Glebokosc;
            // This request sends 1 here, while Szybka sends 0 in the same field.
            dokladna.p_MetodaAktualizacji = 1;
            // Structured values travel as JSON text: the price list here, the update-selection
            // options in CoAktualizowac and the language versions in Languages. Warehouse data is
            // sent as XML in magazyny.
            dokladna.p_Prices = JsonConvert.SerializeObject(Wejscie.Produkt.Prices);
            dokladna.magazyny = xml;
            dokladna.CoAktualizowac = JsonConvert.SerializeObject(Wejscie.Opcje.CzyAktualizowac);
            dokladna.Languages = JsonConvert.SerializeObject(Wejscie.Produkt.Opis.Languages);
            dokladna.Notes = Wejscie.Produkt.Wlasciwosci.Notes;
            dokladna.DebugMode = Wejscie.Opcje.CzyDebugMode;
            dokladna.NowaMetodaCzasDostepnosci = Wejscie.Opcje.CzyNowaMetodaCzasyDostepnosci;
            dokladna.Lokalizacja = Wejscie.Produkt.AtrybutyProduktu.Lokalizacja;
            dokladna.PoleDodatkowe1 = Wejscie.Produkt.AtrybutyProduktu.PoleDodatkowe1;
            dokladna.PoleDodatkowe2 = Wejscie.Produkt.AtrybutyProduktu.PoleDodatkowe2;
            dokladna.PoleDodatkowe3 = Wejscie.Produkt.AtrybutyProduktu.PoleDodatkowe3;
            dokladna.PoleDodatkowe4 = Wejscie.Produkt.AtrybutyProduktu.PoleDodatkowe4;
            dokladna.p_Gabaryt = Wejscie.Produkt.Wlasciwosci.Gabaryt;
            string response = null;
            // A fresh client is used for every call. The timeout of 90 matches Szybka, and
            // SetAtrybut leaves the client's default in place.
            NewWebservice webserwis = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            webserwis.POSTParams.AddRange(dokladna.GenerujParametry(RequestBuilder_Variables.WebserwisDokladna(), true));
            webserwis.TimeOut = 90;
            // The returned message carries BodyStr, HttpCode, Error and ErrMsg, and each of them
            // is checked below.
            var msg = webserwis.POST(GenerateUrl(Metody.Dokladna, true));
            response = msg.BodyStr;

            try
            {
                // Failure means an empty body, one of the statuses 400, 401, 403, 406, 500 or 503,
                // or the client's Error flag. Any other status with a body, for example 404, goes
                // on to XML parsing. A null body does not match the empty-string test; it fails in
                // LoadXml and is logged by the catch block.
                if ((response == string.Empty) || msg.HttpCode == 400 || msg.HttpCode == 401 || msg.HttpCode == 403 || msg.HttpCode == 406 || msg.HttpCode == 503 || msg.HttpCode == 500 || msg.Error)
                {
                    zwrot = false;
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = String.Format("Błąd przy aktualizacji produktu *{0}*. Kod: *{1}*. Kod odpowiedzi serwera: {3}. Opis błędu: {2}", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, msg.ErrMsg, msg.HttpCode),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        Type = EventType.Warning
                    });
                }
                else
                {
                    // The reply is expected to carry error, webserwis, produkt and atrybutID
                    // elements directly under koperta.
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(response);
                    XmlNode error = doc.SelectSingleNode("/koperta/error");
                    XmlNode xdebug = doc.SelectSingleNode("/koperta/webserwis");
                    string debug = string.Empty;
                    if (xdebug != null)
                    {
                        debug = xdebug.InnerText;
                    }

                    // Success requires an error element whose text is exactly "0". If the produkt
                    // element is missing the result stays true, but no output record is added.
                    if (error != null && error.InnerText == "0")
                    {
                        zwrot = true;
                        XmlNode produkt = doc.SelectSingleNode("/koperta/produkt");
                        XmlNode xatrybut = doc.SelectSingleNode("/koperta/atrybutID");
                        if (produkt != null)
                        {
                            // A produkt value that does not parse leaves id at 0, and the record
                            // is still added. For example, the text "abc" yields IdSklepu 0.
                            Int64.TryParse(produkt.InnerText, out id);
                            ProduktOutPut msr = new ProduktOutPut
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia,
                                IdSklepu = id,
                                Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                                Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                                DBName = Wejscie.DBName,
                                Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                                Data = DateTime.Now,
                                Status = true,
                                Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                                Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny
                            };
                            // XPath is case-sensitive, so this reply must use atrybutID exactly;
                            // SetAtrybut and Szybka look for atrybutId. A missing or unparsable
                            // value leaves IdAtrybutu at 0.
                            Int64 atrybut = 0;
                            if (xatrybut != null)
                            {
                                Int64.TryParse(xatrybut.InnerText, out atrybut);
                            }

                            msr.IdAtrybutu = atrybut;
                            msr.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                            msr.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                            Wyjscie.Produkty.Add(msr);
                        }
                    }
                    else if (error != null)
                    {
                        // The shop's error text is logged together with the whole raw reply to
                        // help diagnosis.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = error.InnerText + Environment.NewLine + " Zawartość: " + response,
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Warning
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches XML parse failures and null references from an incomplete Wejscie. The
                // entry is logged as Critical with the stack trace and without an SKU.
                zwrot = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd przy aktualizacji produktu {0}. Kod: {1}. Opis błędu: {2}", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Critical
                });
            }
            return zwrot;
        }

        /// <summary>
        /// Sends a package of products in one POST, with group prices as JSON. It returns false on
        /// an HTTP failure or an exception. When Wejscie.Opcje.czyAktualizowacProduktySklep is set,
        /// it also returns false when the reply flags a product error or a feature error for any
        /// sent product. Products the reply marks with criticError are only logged and do not
        /// change the result.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            bool zwrot = true;
            XmlDocument doc;
            XmlNodeList xdebug;
            XmlNode node;
            string path, xml;
            // Only span is used in the checks below: it first holds the POST duration and later
            // the duration of the per-row matching loop.
            DateTime start = DateTime.Now;
            TimeSpan span = DateTime.Now - start;
            DateTime exportStart = DateTime.Now;
            DateTime exportStop = DateTime.Now;
            TimeSpan exportSpan = exportStop - exportStart;

            try
            {

                // By default the whole paczka goes through the shared XmlSerializer helper. When
                // AplikacjaID is 4 the payload is replaced by SerializeProdukty, which writes only
                // the product list and wraps every string in CDATA.
                xml = Serializacja.XmlSerializableObjectToString<ERP.paczka>(xProdukt);
                if (Wejscie.AplikacjaID == 4)
                {
                    xml = SerializeProdukty(xProdukt.Produkty);
                }

                NewWebservice nw = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                RequestBuilder.MetodaSzybka Szybk = new RequestBuilder.RequestBuilder();
                Szybk.auth_pwd = Wejscie.Pwd;
                Szybk.auth_user = Wejscie.Login;
                Szybk.dbName = Wejscie.DBName;
                Szybk.p_Zrodlo = Wejscie.Zrodlo;
                // For the XmlSerializer output every ampersand is replaced with the token ::amp::,
                // including those inside entities. For example, "A &amp; B" is sent as "A
                // ::amp::amp; B". The CDATA output used for AplikacjaID 4 is sent unchanged.
                Szybk.paczka = Wejscie.AplikacjaID == 4 ? xml : xml.Replace("&", "::amp::");
                Szybk.paczkaSK = Wejscie.Opcje.PaczkaSK;
                Szybk.symbolToId = Wejscie.Opcje.SymbolToId;
                Szybk.tylkoStan = Wejscie.Opcje.TylkoStan;
                Szybk.p_bezPromocji = Wejscie.Opcje.bezPromocji;
                Szybk.p_Aplikacja = Wejscie.AplikacjaID;
                Szybk.p_MetodaAktualizacji = 0;
                Szybk.DebugMode = Wejscie.Opcje.CzyDebugMode;
                Szybk.NowaMetodaCzasDostepnosci = Wejscie.Opcje.CzyNowaMetodaCzasyDostepnosci;
                Szybk.CoAktualizowac = JsonConvert.SerializeObject(Wejscie.Opcje.CzyAktualizowac);
                Szybk.Prices = JsonConvert.SerializeObject(prices);

                // The start time is reset right before the request, so span measures the network
                // round trip and not the serialization.
                start = DateTime.Now;
                nw.POSTParams.AddRange(Szybk.GenerujParametry(RequestBuilder_Variables.WebserwisSzybka(), true)); nw.TimeOut = 90;
                var msg = nw.POST(GenerateUrl(Metody.Szybka, true));
                string response = msg.BodyStr;
                span = DateTime.Now - start;

                exportSpan = (exportStop - exportStart);

                List<int> l = new List<int>();
                l.Add(200);
                l.Add(201);
                l.Add(202);
                l.Add(203);
                l.Add(204);
                l.Add(205);
                l.Add(206);
                l.Add(207);
                l.Add(208);
                l.Add(226);


                // Uses the same failure test as Dokladna: an empty body, one of the listed
                // statuses, or the client's Error flag. A non-XML body with any other status fails
                // in LoadXml and lands in the catch block.
                if ((response == string.Empty) ||
                    msg.HttpCode == 400 ||
                    msg.HttpCode == 401 ||
                    msg.HttpCode == 403 ||
                    msg.HttpCode == 406 ||
                    msg.HttpCode == 503 ||
                    msg.HttpCode == 500 ||
                    msg.Error
                    )
                {
                    // Lists every symbol in the package so the log shows which batch failed.
                    // Symbol3 is used when present, otherwise Symbol2. For two items with Symbol3
                    // "A-1" and Symbol2 "B" the text ends in "A-1,B.", because the trailing comma
                    // is trimmed before the period is added.
                    string msgError = string.Format("Ilość produktów: {0}. Lista symboli: ", xProdukt.Produkty.Count);
                    foreach (ERP.item i in xProdukt.Produkty)
                    {
                        msgError += string.Format("{0},", !string.IsNullOrEmpty(i.Symbol3) ? i.Symbol3 : i.Symbol2);
                    }
                    msgError = msgError.TrimEnd(',');
                    msgError += ".";

                    zwrot = false;
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = String.Format("Błąd serwera przy aktualizacji paczki produktów. Status Code: {1},  Opis błędu: {0}.{2}  {3}", msg.ErrMsg, msg.HttpCode, Environment.NewLine, msgError),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        Type = EventType.Warning
                    });
                }
                else
                {
                    // A round trip longer than 15 seconds adds a TookTimeError entry but does not
                    // stop processing. A 75-second request is reported as 1m 15s, using
                    // span.Minutes and span.Seconds.
                    if (span.TotalSeconds > 15)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = String.Format("Czas aktualizacji produktów jest za długi. Prosimy zmiejszyć ilość wysyłanych produktów w ustawieniach. Czas: {1}m {2}s, ilość produktów {0}.", xProdukt.Produkty.Count, span.Minutes, span.Seconds),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.TookTimeError
                        });
                    }

                    doc = new XmlDocument();
                    doc.LoadXml(response);
                    // Each product flagged criticError="1" is logged with its name, kod and msg
                    // attributes, and a missing or blank attribute is shown as an empty string.
                    // SelectNodes returns an empty list rather than null when nothing matches.
                    XmlNodeList reseller = doc.SelectNodes("/koperta/produkty/produkt[@criticError=\"1\"]");
                    if (reseller != null)
                    {
                        foreach (XmlNode val in reseller)
                        {
                            string msgs = (val.Attributes["msg"] != null && !string.IsNullOrWhiteSpace(val.Attributes["msg"].Value)) ? val.Attributes["msg"].Value : "";
                            string name = (val.Attributes["name"] != null && !string.IsNullOrWhiteSpace(val.Attributes["name"].Value)) ? val.Attributes["name"].Value : "";
                            string kod = (val.Attributes["kod"] != null && !string.IsNullOrWhiteSpace(val.Attributes["kod"].Value)) ? val.Attributes["kod"].Value : "";
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd krytyczny webserwisu podczas: {1}.{0}Błąd po stronie: {2}.{0}Opis błędu: {3}", Environment.NewLine, name, kod, msgs),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Warning
                            });
                        }
                    }
                    zwrot = true;
                    // Without this option the method returns true right after a successful HTTP
                    // exchange, and no output records are built from the reply.
                    if (Wejscie.Opcje.czyAktualizowacProduktySklep)
                    {
                        // The payload that was sent is read back through a temporary file with
                        // DataSet.ReadXml, which infers tables from its nesting. The loop relies
                        // on Tables[1] holding one row per sent product with columns such as
                        // Symbol, Symbol2, Symbol3, SymbolRodzica, WirtualnyId, ProgramId, Cena,
                        // Dystrybutor and Ilosc. A missing table or column throws, and the catch
                        // block then returns false.
                        path = Path.GetTempFileName();
                        File.WriteAllText(path, xml);
                        DataSet odp = new DataSet();
                        odp.ReadXml(path);
                        start = DateTime.Now;
                        exportSpan = (exportStop - exportStart);

                        foreach (DataRow dr in odp.Tables[1].Rows)
                        {
                            exportStart = DateTime.Now;
                            Int32 wirtualny = 0;
                            Int32.TryParse(dr["WirtualnyId"].ToString(), out wirtualny);
                            // The reply product is found by its model attribute. Symbol2 is used
                            // unless SymbolRodzica is non-empty, Symbol3 is not blank and
                            // WirtualnyId parses to 0. For example, SymbolRodzica "P", Symbol3
                            // "P-RED" and WirtualnyId "0" look up "P-RED", while WirtualnyId "5"
                            // looks up Symbol2. A symbol containing a double quote makes the XPath
                            // invalid, and the exception ends the whole loop.
                            string path_1 = string.Format("/koperta/produkty/produkt[@model=\"{0}\"]", dr["Symbol2"].ToString());
                            if (dr["SymbolRodzica"].ToString() != string.Empty && !string.IsNullOrWhiteSpace(dr["Symbol3"].ToString()) && wirtualny == 0)
                            {
                                path_1 = string.Format("/koperta/produkty/produkt[@model=\"{0}\"]", dr["Symbol3"].ToString());
                            }

                            node = doc.SelectSingleNode(path_1);
                            if (node != null)
                            {
                                // The attribute id is always looked up under Symbol3, even when
                                // the product itself was matched by Symbol2. When no such node
                                // exists, nodeatrybut stays 0.
                                string path_atrybut = string.Format("/koperta/produkty/produkt[@model=\"{0}\"]/atrybutId", dr["Symbol3"].ToString());
                                XmlNode node_atrybut = doc.SelectSingleNode(path_atrybut);
                                DateTime nc_data = DateTime.Now;
                                foreach (XmlAttribute value in node.Attributes)
                                {
                                    if (value.Name == "data")
                                    {
                                        DateTime.TryParse(value.Value.ToString(), out nc_data);
                                    }
                                }

                                Int64 nodeatrybut = 0;
                                if (node_atrybut != null)
                                {
                                    Int64.TryParse(node_atrybut.InnerText, out nodeatrybut);
                                }

                                // ProgramId becomes the Produkt field of the output record, and an
                                // unparsable value gives 0.
                                Int64 idwsklepie = 0;
                                Int64 idwProgramId = 0;
                                Int64.TryParse(dr["ProgramId"].ToString(), out idwProgramId);
                                foreach (XmlAttribute val in node.Attributes)
                                {
                                    // An id attribute that is 0 or unparsable means the shop does
                                    // not know the product. This is logged as a warning, and no
                                    // output record is made for it.
                                    if (val.Name == "id")
                                    {
                                        Int64.TryParse(node.Attributes["id"].Value.ToString(), out idwsklepie);
                                        if (idwsklepie == 0)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = String.Format("Produkt nie istnieje w bazie sklepu.{0} Symbol:*{1}*{0}", Environment.NewLine, dr["Symbol2"].ToString()),
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = dr["Symbol2"].ToString(),
                                                Type = EventType.Warning
                                            });
                                        }
                                    }
                                    else if (val.Name == "error" && val.Value == "1")
                                    {
                                        zwrot = false;
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = String.Format("Błąd podczas wysyłania produktu.Akcja: {3}{0}Kod:{2}{0}Opis: {0}{1}", Environment.NewLine, node.Attributes["msg"].Value.ToString(), node.Attributes["kod"].Value.ToString(), node.Attributes["name"].Value.ToString()),
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = dr["Symbol2"].ToString(),
                                            Type = EventType.Warning
                                        });
                                    }
                                }

                                // Only a positive shop id produces an output record. The symbol is
                                // SymbolRodzica for virtual products, otherwise Symbol3 when an
                                // attribute id came back and Symbol2 when it did not. Ilosc goes
                                // through Convert.ToDecimal with the current culture, so an empty
                                // or malformed quantity throws. Cena and Dystrybutor fall back to
                                // 0.
                                if (idwsklepie > 0)
                                {
                                    int dystrybutor = 0;
                                    decimal cena = 0;
                                    decimal.TryParse(dr["Cena"].ToString(), out cena);
                                    Int32.TryParse(dr["Dystrybutor"].ToString(), out dystrybutor);
                                    ProduktOutPut msr = new ProduktOutPut
                                    {
                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                        Sklep = Wejscie.IdUstawienia,
                                        IdSklepu = idwsklepie,
                                        Symbol = wirtualny > 0 ? dr["SymbolRodzica"].ToString() : (nodeatrybut > 0 ? dr["Symbol3"].ToString() : dr["Symbol2"].ToString()),
                                        Dystrybutor = dystrybutor,
                                        DBName = Wejscie.DBName,
                                        Nazwa = string.Empty,
                                        Data = DateTime.Now,
                                        Status = true,
                                        Cena = cena,
                                        Wirtualny = wirtualny,
                                        IdAtrybutu = nodeatrybut,
                                        Ilosc = Convert.ToDecimal(dr["Ilosc"].ToString()),
                                        Produkt = (int)idwProgramId
                                    };
                                    Wyjscie.Produkty.Add(msr);
                                }
                            }

                            // Feature errors are matched by kluczobcy against the row's Symbol
                            // column. Each przy child with error='1' sets the result to false and
                            // logs its msg and name attributes, both read without checks.
                            string path_1_1 = string.Format("/koperta/produkty/produkt[@kluczobcy='{0}']/przy[@error='1']", dr["Symbol"].ToString());
                            XmlNodeList xml_1 = doc.SelectNodes(path_1_1);
                            if (xml_1 != null)
                            {
                                foreach (XmlNode val_1 in xml_1)
                                {
                                    string xmsg = val_1.Attributes["msg"].Value.ToString();
                                    string xname = val_1.Attributes["name"].Value.ToString();
                                    zwrot = false;
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = String.Format("Błąd podczas dodawania/aktualizacji cech produktu {3}. {0} Akcja: {1}{0}. Błąd: {2}", Environment.NewLine, xmsg, xname, dr["Symbol2"].ToString()),
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = EventType.Warning
                                    });
                                }
                            }

                            exportStop = DateTime.Now;
                            exportSpan = exportStop - exportStart;
                        }
                        span = DateTime.Now - start;

                        // The temporary file is removed only when the loop completes.
                        if (System.IO.File.Exists(path))
                        {
                            System.IO.File.Delete(path);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in serialization, parsing or the row loop makes the package count
                // as failed. Output records added before the exception stay in Wyjscie.Produkty.
                zwrot = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd przy aktualizacji paczki produktów. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Critical
                });
            }
            finally
            {
                doc = null;
                xdebug = null;
                node = null;
            }
            return zwrot;
        }
        /// <summary>
        /// Funkcja generuje treść XML między znacznikami &lt;produkty>&lt;produkt>&lt;produkty> na podst. klasy itemEx. 
        /// </summary>
        /// <param name="produkty">ItemEx</param>
        /// <returns>String, którego zawartość należy umieścić w XMl pomiędzy znacznikami &lt;produkty&gt;&lt;produkt&gt;&lt;/produkty&gt;</returns>
        public string SerializeProdukty(IEnumerable produkty)
        {
            // No indentation and no newline changes, so CDATA content reaches the server exactly
            // as written. The XML declaration is kept, and UTF-8 is used for the byte stream
            // decoded below.
            var settings = new XmlWriterSettings
            {
                Indent = false,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8,
                NewLineHandling = NewLineHandling.None
            };

            using (var ms = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(ms, settings))
                {
                    // Writes paczka with xsd and xsi namespace declarations, then a produkty
                    // element with one produkt element per item. Each item's content comes from
                    // WriteObject. An empty sequence still yields a valid paczka with an empty
                    // produkty element.
                    writer.WriteStartDocument();
                    writer.WriteStartElement("paczka");

                    // Dodaj atrybuty xmlns xsd i xsi
                    writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

                    writer.WriteStartElement("produkty");

                    foreach (var produkt in produkty)
                    {
                        writer.WriteStartElement("produkt");
                        WriteObject(writer, produkt);
                        writer.WriteEndElement(); // produkt
                    }

                    writer.WriteEndElement(); // produkty
                    writer.WriteEndElement(); // paczka
                    writer.WriteEndDocument();
                }

                // The in-memory bytes are decoded back to a string because the caller sends the
                // XML as a POST parameter value.
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// Writes one child element for each public, readable instance property, in the order
        /// reflection returns them. The element name comes from XmlElementAttribute when present,
        /// otherwise from the property name. A null object writes nothing, so the enclosing element
        /// stays empty.
        /// </summary>
        private void WriteObject(XmlWriter writer, object obj)
        {
            if (obj == null) return;

            var properties = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in properties)
            {
                if (!prop.CanRead) continue;

                var value = prop.GetValue(obj);
                var elementName = prop.GetCustomAttribute<XmlElementAttribute>()?.ElementName ?? prop.Name;

                writer.WriteStartElement(elementName);

                // A null string property still produces an element with empty CDATA, so the
                // receiver sees an empty value rather than a missing field.
                if (value == null && prop.PropertyType == typeof(string))
                {
                    writer.WriteCData(""); // Pusty CDATA dla stringów
                }
                else if (value is string str)
                {
                    writer.WriteCData(str); // zawsze CDATA
                }
                else if (value is IEnumerable enumerable && !(value is string))
                {
                    foreach (var item in enumerable)
                    {
                        var itemElementName = prop.GetCustomAttribute<XmlArrayItemAttribute>()?.ElementName
                                             ?? item.GetType().Name;
                        writer.WriteStartElement(itemElementName);
                        WriteObject(writer, item);
                        writer.WriteEndElement();
                    }
                }
                else
                {
                    // Any other value, including a nested non-collection object, is written as
                    // ToString() text. Numbers and dates therefore follow the current culture; for
                    // example, the decimal 12.5 becomes "12,5" under a culture that uses a decimal
                    // comma. A null non-string value gives an empty element.
                    writer.WriteString(value?.ToString() ?? ""); // nie CDATA
                }

                writer.WriteEndElement();
            }
        }




        /// <summary>
        /// Sends a single product variant with up to twelve attribute name and value pairs. Returns
        /// false when the shop reports any attribute error, the reply cannot be parsed or the
        /// response is empty.
        /// </summary>
        public bool SetAtrybut()
        {
            // Starts as true and ends true only when the reply parses and has no przy error nodes.
            bool zwrot = true;
            string xml = null;
            // Same warehouse serialization as in Dokladna. This copy is sent with ampersands
            // replaced by ::amp::.
            XmlSerializer stewardSerializer = new XmlSerializer(typeof(ERP.web.cmagazyn));
            using (MemoryStream memStream = new MemoryStream())
            using (XmlTextWriter xmlWriter = new XmlTextWriter(memStream, Encoding.UTF8))
            {
                stewardSerializer.Serialize(xmlWriter, Wejscie.Produkt.Stan.Magazyn);
                xml = Serializacja.UTF8ByteArrayToString(memStream.ToArray());
            }
            NewWebservice nw = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
            {
                POSTParams ={
                  new SendHelper.Params() {paramName = "auth_user", paramValue = Wejscie.Login},
                  new SendHelper.Params() {paramName = "auth_pwd", paramValue = Wejscie.Pwd},
              }
            };

            // Two en-US number formats without group separators. The first keeps the default of
            // two decimals, and the second uses four. With format "N", a value of 1234.5 becomes
            // "1234.50" or "1234.5000", so net prices carry four decimals while gross prices,
            // quantity and weight carry two.
            var usNumberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
            var usNumberFormat2 = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
            usNumberFormat2.NumberDecimalDigits = 4;
            usNumberFormat.NumberGroupSeparator = string.Empty;
            usNumberFormat2.NumberGroupSeparator = string.Empty;
            StringBuilder buffer = new StringBuilder();
            // Both the product symbol p_PN and the variant symbol p_PNcecha are sent. The output
            // record and the log entries use p_PNcecha.
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_PN", paramValue = Wejscie.Produkt.Wlasciwosci.p_PN });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Cena", paramValue = Wejscie.Produkt.Cena.Netto.p_Cena.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Ilosc", paramValue = Wejscie.Produkt.Stan.Ilosc.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa", paramValue = Wejscie.Produkt.Atrybut.Nazwa });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa2", paramValue = Wejscie.Produkt.Atrybut.Nazwa2 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc", paramValue = Wejscie.Produkt.Atrybut.Wartosc });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc2", paramValue = Wejscie.Produkt.Atrybut.Wartosc2 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Zrodlo", paramValue = Wejscie.Zrodlo });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_KluczObcy", paramValue = Wejscie.Produkt.Wlasciwosci.p_KluczObcy });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Waluta", paramValue = Wejscie.Produkt.Cena.p_Waluta });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "magazyny", paramValue = xml.Replace("&", "::amp::") });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "paczkaSK", paramValue = Wejscie.Opcje.PaczkaSK });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_PNcecha", paramValue = Wejscie.Produkt.Wlasciwosci.p_PNcecha });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_NumerDostawcy", paramValue = Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Waga", paramValue = Wejscie.Produkt.Wlasciwosci.p_Waga.ToString("N", usNumberFormat) });
            // Boolean options are encoded as "1" or "0", except p_Promocja, which is sent as "on"
            // or "off".
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_bezPromocji", paramValue = Wejscie.Opcje.bezPromocji == true ? "1" : "0" });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Promocja", paramValue = Wejscie.Produkt.AtrybutyProduktu.p_Promocja == true ? "on" : "off" });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CenaHurt", paramValue = Wejscie.Produkt.Cena.Netto.p_Hurt.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CenaHurtBrutto", paramValue = Wejscie.Produkt.Cena.Brutto.p_Hurt.ToString("N", usNumberFormat) });

            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CenaPromo", paramValue = Wejscie.Produkt.Cena.Netto.p_CenaPromo.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CenaPromoBrutto", paramValue = Wejscie.Produkt.Cena.Brutto.p_CenaPromo.ToString("N", usNumberFormat) });

            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_StatusDostepnosci", paramValue = Wejscie.Produkt.Stan.p_StatusDostepnosci });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_StatusDostepnosciId", paramValue = Wejscie.Produkt.Stan.p_StatusDostepnosciId });

            // netto1 and netto2 repeat the values already sent as p_Cena and p_CenaHurt, in the
            // same four-decimal format.
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto1", paramValue = Wejscie.Produkt.Cena.Netto.p_Cena.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto2", paramValue = Wejscie.Produkt.Cena.Netto.p_Hurt.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto3", paramValue = Wejscie.Produkt.Cena.Netto.Poziom3.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto4", paramValue = Wejscie.Produkt.Cena.Netto.Poziom4.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto5", paramValue = Wejscie.Produkt.Cena.Netto.Poziom5.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto6", paramValue = Wejscie.Produkt.Cena.Netto.Poziom6.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto7", paramValue = Wejscie.Produkt.Cena.Netto.Poziom7.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto8", paramValue = Wejscie.Produkt.Cena.Netto.Poziom8.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "netto9", paramValue = Wejscie.Produkt.Cena.Netto.Poziom9.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto1", paramValue = Wejscie.Produkt.Cena.Brutto.p_Cena.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto2", paramValue = Wejscie.Produkt.Cena.Brutto.p_Hurt.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto3", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom3.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto4", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom4.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto5", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom5.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto6", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom6.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto7", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom7.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto8", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom8.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "brutto9", paramValue = Wejscie.Produkt.Cena.Brutto.Poziom9.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_VAT", paramValue = Wejscie.Produkt.Cena.p_VAT });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_KodKreskowy", paramValue = string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy) ? string.Empty : Wejscie.Produkt.Wlasciwosci.p_kodkreskowy });
            // Attribute pairs 3 to 12 follow the first two, which were added above. Null names and
            // values are passed to the client as they are.
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa3", paramValue = Wejscie.Produkt.Atrybut.Nazwa3 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa4", paramValue = Wejscie.Produkt.Atrybut.Nazwa4 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa5", paramValue = Wejscie.Produkt.Atrybut.Nazwa5 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa6", paramValue = Wejscie.Produkt.Atrybut.Nazwa6 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa7", paramValue = Wejscie.Produkt.Atrybut.Nazwa7 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa8", paramValue = Wejscie.Produkt.Atrybut.Nazwa8 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa9", paramValue = Wejscie.Produkt.Atrybut.Nazwa9 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa10", paramValue = Wejscie.Produkt.Atrybut.Nazwa10 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa11", paramValue = Wejscie.Produkt.Atrybut.Nazwa11 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaNazwa12", paramValue = Wejscie.Produkt.Atrybut.Nazwa12 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc3", paramValue = Wejscie.Produkt.Atrybut.Wartosc3 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc4", paramValue = Wejscie.Produkt.Atrybut.Wartosc4 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc5", paramValue = Wejscie.Produkt.Atrybut.Wartosc5 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc6", paramValue = Wejscie.Produkt.Atrybut.Wartosc6 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc7", paramValue = Wejscie.Produkt.Atrybut.Wartosc7 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc8", paramValue = Wejscie.Produkt.Atrybut.Wartosc8 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc9", paramValue = Wejscie.Produkt.Atrybut.Wartosc9 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc10", paramValue = Wejscie.Produkt.Atrybut.Wartosc10 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc11", paramValue = Wejscie.Produkt.Atrybut.Wartosc11 });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "cechaWartosc12", paramValue = Wejscie.Produkt.Atrybut.Wartosc12 });


            nw.POSTParams.Add(new SendHelper.Params() { paramName = "symbolToId", paramValue = Wejscie.Opcje.SymbolToId == true ? "1" : "0" });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Dystrybutor", paramValue = Wejscie.Produkt.Wlasciwosci.Dystrybutor.ToString() });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Aplikacja", paramValue = Wejscie.AplikacjaID.ToString() });

            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Producent", paramValue = Wejscie.Produkt.Opis.p_Producent });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CzasDostepnosci", paramValue = Wejscie.Produkt.Stan.p_CzasDostepnosci });

            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CenaSRP", paramValue = Wejscie.Produkt.Cena.Netto.p_SRP.ToString("N", usNumberFormat2) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_CenaSRPBrutto", paramValue = Wejscie.Produkt.Cena.Brutto.p_SRP.ToString("N", usNumberFormat) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "CoAktualizowac", paramValue = JsonConvert.SerializeObject(Wejscie.Opcje.CzyAktualizowac) });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "p_Opis", paramValue = Wejscie.Produkt.Opis.p_Opis });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "Lokalizacja", paramValue = Wejscie.Produkt.AtrybutyProduktu.Lokalizacja });
            // No TimeOut is set on this client, unlike in Dokladna and Szybka, so the client's
            // default applies. The HTTP status is not checked; any non-empty body is parsed.
            var msg = nw.POST(GenerateUrl(Metody.DokladnaAtrybuty, true));
            var response = msg.BodyStr;

            // An empty body is logged with the HTTP code and the client's error text. A null body
            // is not empty by this test; it fails in LoadXml and is logged by the catch block as
            // Critical.
            if (response != string.Empty)
            {
                XmlNodeList reseller = null;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(response);
                    ulong iVariantImage = 0;
                    ulong iCechaVariant = 0;
                    // The variant image ids are parsed as unsigned values. A missing or unparsable
                    // element leaves 0, and that 0 decides below which product id the output
                    // record gets.
                    XmlNode tmpnode = doc.SelectSingleNode("/koperta/variantImage");
                    if (tmpnode != null)
                    {
                        UInt64.TryParse(tmpnode.InnerText, out iVariantImage);
                    }

                    tmpnode = doc.SelectSingleNode("/koperta/cechaVariantImage");
                    if (tmpnode != null)
                    {
                        UInt64.TryParse(tmpnode.InnerText, out iCechaVariant);
                    }

                    // Each przy element with error='1' is an attribute-level failure reported by
                    // the shop.
                    reseller = doc.SelectNodes("/koperta/przy[@error='1']");
                    XmlNode xproduktId = doc.SelectSingleNode("/koperta/produktId");
                    XmlNode xatrybutId = doc.SelectSingleNode("/koperta/atrybutId");

                    // An output record is added only when both produktId and atrybutId are
                    // present. The product id is parsed as Int32, so a value above Int32.MaxValue,
                    // or non-numeric text, becomes 0.
                    if (xproduktId != null && xatrybutId != null)
                    {
                        Int32 iproduktId = 0;
                        Int64 iatrybutId = 0;
                        Int32.TryParse(xproduktId.InnerText, out iproduktId);
                        Int64.TryParse(xatrybutId.InnerText, out iatrybutId);
                        ProduktOutPut msr = new ProduktOutPut
                        {
                            Atrybut = { cechaVariantImage = iCechaVariant, variantImage = iVariantImage },
                            Paczka = Wejscie.Opcje.PaczkaSK,
                            Sklep = Wejscie.IdUstawienia,
                            IdSklepu = iproduktId,
                            Symbol = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                            Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                            DBName = Wejscie.DBName,
                            Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                            Data = DateTime.Now,
                            Status = true,
                            Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                            Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                            IdAtrybutu = iatrybutId,
                            Ilosc = Wejscie.Produkt.Stan.Ilosc
                        };

                        // When either image id is positive, the record's Produkt comes from
                        // p_KluczObcy parsed as Int32. If that text is not numeric, Produkt keeps
                        // its default. For example, iVariantImage 7 and p_KluczObcy "120" give
                        // Produkt 120. With both image ids at 0, Wlasciwosci.Produkt is used
                        // instead.
                        if ((iVariantImage > 0) || (iCechaVariant > 0))
                        {
                            Int32 kluczObcy = 0;
                            if (Int32.TryParse(Wejscie.Produkt.Wlasciwosci.p_KluczObcy, out kluczObcy))
                            {
                                msr.Produkt = kluczObcy;
                            }
                        }
                        else
                        {
                            msr.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                        }

                        Wyjscie.Produkty.Add(msr);
                    }

                    // Any przy error makes the result false, even when an output record was
                    // already added above. With no errors the result is true, whether or not a
                    // record was added.
                    if (reseller != null && reseller.Count > 0)
                    {
                        zwrot = false;
                        foreach (XmlNode val in reseller)
                        {
                            // The msg and name attributes are read without checks, so an error
                            // node lacking either one throws into the catch block below.
                            string msg1 = val.Attributes["msg"].Value.ToString();
                            string name = val.Attributes["name"].Value.ToString();
                            zwrot = false;
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = String.Format("Błąd podczas wysyłaniu cech produktu. {0} Akcja: {1}{0}. Błąd: {2}", Environment.NewLine, msg1, name),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Warning
                            });
                        }
                    }
                    else
                    {
                        zwrot = true;
                    }
                }
                catch (Exception ex)
                {
                    // This catches XML parse failures and missing error attributes. It is logged
                    // as Critical with the stack trace.
                    zwrot = false;
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = String.Format("Błąd przy wysyłaniu cech produktu. Brak zgodności z XML. Opis błędu: {0}", ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Critical
                    });
                }
                finally
                {
                    reseller = null;
                }
            }
            else
            {
                zwrot = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd przy wysyłaniu cech produktu *{0}*. Kod odpowiedzi serwera: {1}. Opis błędu: {2}", Wejscie.Produkt.Wlasciwosci.p_PNcecha, msg.HttpCode, msg.ErrMsg),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                    Type = EventType.Warning
                });
            }
            return zwrot;
        }

        /// <summary>
        /// Posts a request with ukryj set to "1" for the package paczkaSK and the given date. It
        /// uses the fixed path that GenerateUrl returns for Szybka in path style, whatever
        /// Opcje.ModRewrite says. The date is sent with ToString(), so its text follows the current
        /// culture. The result is true only when koperta/produkty/error reads "0".
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool zwrot = true;
            string response;
            NewWebservice nw = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
            {
                POSTParams ={
                  new SendHelper.Params() {paramName = "auth_user", paramValue = Wejscie.Login},
                  new SendHelper.Params() {paramName = "auth_pwd", paramValue = Wejscie.Pwd},
                  new SendHelper.Params() {paramName = "p_Zrodlo", paramValue = Wejscie.Zrodlo},
                  new SendHelper.Params() {paramName = "ukryj", paramValue = "1"},
                  new SendHelper.Params() {paramName = "paczkaSK", paramValue = Wejscie.Opcje.PaczkaSK},
                  new SendHelper.Params() {paramName = "p_Aplikacja", paramValue = Wejscie.AplikacjaID.ToString()},
                  new SendHelper.Params() {paramName = "paczkaDate", paramValue = _data.ToString()},
              }
            };
            response = nw.POST(Wejscie.Url + @"plika,11,xml.htm").BodyStr;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(response);
                // A missing error element throws a null reference here, so the call ends as a
                // Critical entry and returns false. On a non-zero error, the msg element must also
                // exist, or the same thing happens.
                zwrot = doc.SelectSingleNode("/koperta/produkty/error").InnerText == "0" ? true : false;
                if (!zwrot)
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = doc.SelectSingleNode("/koperta/produkty/msg").InnerText,
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Warning
                    });
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Ukrywanie produktów: Błąd podczas odczytywania odpowiedzi serwera. Szczegóły: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Critical
                });
                zwrot = false;
            }
            return zwrot;
        }

        /// <summary>
        /// Returns a new empty list on each call. The argument is not used and nothing is
        /// requested.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// GetDS supplies the empty table layout that PobieranieProduktow fills. Tables 0 to 4
        /// receive products, variants, language versions, parameters and linked products.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet zwrot = ProduktyPomoc.GetDS();

            // The id-list algorithm first asks for all product ids with action getIdProduktow and
            // the search fields. It then downloads products range by range into the same DataSet.
            if (Wejscie.Opcje.NowyAlgorymtPobieraniaProduktow)
            {
                NewWebservice II = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                II.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                II.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                II.POSTParams.Add(new SendHelper.Params() { paramName = "action", paramValue = "getIdProduktow" });

                II.POSTParams.Add(new SendHelper.Params() { paramName = "szukajNazwa", paramValue = szukajNazwa });
                II.POSTParams.Add(new SendHelper.Params() { paramName = "szukajCo", paramValue = szukajCo.ToString() });

                var msg = II.POST(GenerateUrl(Metody.PobierzProdukty, Wejscie.Opcje.ModRewrite));
                var response = msg.BodyStr;
                List<ulong> ids = new List<ulong>();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // The body goes through the zleZnaki helpers before parsing. A missing
                    // listaIdProduktow element makes the foreach throw, and that is logged as
                    // Critical with an empty DataSet returned.
                    doc.LoadXml(ixraLio.objekty.zleZnaki.RemoveInvalidXmlChars(ixraLio.objekty.zleZnaki.XmlString(response)));

                    XmlNode xn1 = doc.SelectSingleNode("/koperta/listaIdProduktow");
                    foreach (var z in xn1)
                    {
                        ulong zl = 0UL;
                        // Each child's text is parsed as an unsigned id. Unparsable text is still
                        // added as 0, and after sorting it becomes the lower bound of the first
                        // range.
                        UInt64.TryParse(((System.Xml.XmlLinkedNode)z).InnerText.ToString(), out zl);

                        ids.Add(zl);
                    }

                    // Sorted ids are cut into consecutive groups of 50 by index. For example, 120
                    // ids give groups of 50, 50 and 20, and each group is requested as the range
                    // from its smallest to its largest id. An empty id list makes no range
                    // requests and returns empty tables.
                    ids.Sort();
                    var result = ids
                    .Select((s, i) => new { Value = s, Index = i })
                    .GroupBy(x => x.Index / 50)
                    .Select(grp => grp.Select(x => x.Value).ToArray())
                    .ToArray();


                    foreach (ulong[] idsarr in result)
                    {
                        // Only the final group is sent with lastRequest true; the reference
                        // comparison works because result.Last() is the same array. A failure
                        // inside one range is logged by PobieranieProduktow, and the loop goes on
                        // to the next range.
                        PobieranieProduktow(zwrot, idsarr.Min(), idsarr.Max(), true, (idsarr == result.Last()));
                    }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd podczas metody pobieranie produktów wg nowego algorytmu. Opis: " + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Critical
                    });
                }


            }
            else
            {
                PobieranieProduktow(zwrot);
            }
            return zwrot;
        }

        /// <summary>
        /// Downloads one batch of products and appends rows to the tables of zwrot. With no
        /// arguments it asks for all products, optionally filtered by szukajNazwa. With newMethod
        /// it asks for the id range from to to. Earlier batches' rows stay in the DataSet, so the
        /// tables build up across calls.
        /// </summary>
        private void PobieranieProduktow(DataSet zwrot, ulong from = 0, ulong to = 0, bool newMethod = false, bool ostatni = false)
        {
            NewWebservice nw = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
            nw.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });

            if (newMethod)
            {
                // newMethod is sent lower-cased as "true", while lastRequest uses plain
                // bool.ToString() and is sent as "True" or "False".
                nw.POSTParams.Add(new SendHelper.Params() { paramName = "from", paramValue = from.ToString() });
                nw.POSTParams.Add(new SendHelper.Params() { paramName = "to", paramValue = to.ToString() });
                nw.POSTParams.Add(new SendHelper.Params() { paramName = "newMethod", paramValue = newMethod.ToString().ToLower() });
                nw.POSTParams.Add(new SendHelper.Params() { paramName = "lastRequest", paramValue = ostatni.ToString() });
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(szukajNazwa))
                {
                    nw.POSTParams.Add(new SendHelper.Params() { paramName = "szukajNazwa", paramValue = szukajNazwa });
                    nw.POSTParams.Add(new SendHelper.Params() { paramName = "szukajCo", paramValue = szukajCo.ToString() });
                }
            }
            var msg = nw.POST(GenerateUrl(Metody.PobierzProdukty, Wejscie.Opcje.ModRewrite));
            var response = msg.BodyStr;
            try
            {
                // The product data is taken from the produkty element under the root, whatever the
                // root is named. If that element is missing, Elements throws and the catch block
                // logs it. Elements never returns null, so the null checks below always pass, and
                // an empty sequence simply adds no rows.
                XElement xml = XDocument.Parse(ixraLio.objekty.zleZnaki.RemoveInvalidXmlChars(ixraLio.objekty.zleZnaki.XmlString(response))).Root.Element("produkty");
                IEnumerable<XElement> produkty = xml.Elements("produkt");
                IEnumerable<XElement> rozmiary = xml.Elements("rozmiary");
                IEnumerable<XElement> wersje = xml.Elements("wersje");
                IEnumerable<XElement> parametry = xml.Elements("parametry");
                IEnumerable<XElement> powiazane = xml.Elements("powiazane");
                if (produkty != null)
                {
                    foreach (XElement xe_produkt in produkty)
                    {
                        // A product element without products_id is skipped entirely, along with
                        // any variants, versions and links that refer to it.
                        if (!string.IsNullOrWhiteSpace(xe_produkt.AttributeValue("products_id")))
                        {
                            DataRow dr_produkt = zwrot.Tables[0].NewRow();
                            dr_produkt["Eksport"] = true;
                            dr_produkt["Id"] = xe_produkt.AttributeValue("products_id");
                            // With SymbolToId the shop id doubles as the symbol. Otherwise
                            // products_model is used.
                            dr_produkt["Symbol"] = Wejscie.Opcje.SymbolToId ? dr_produkt["Id"] : xe_produkt.AttributeValue("products_model");
                            // ReturnValueIfNotZero turns a value of exactly "0" into an empty
                            // string, and names are also HTML-decoded. For example, "A &amp; B"
                            // becomes "A & B".
                            dr_produkt["Nazwa"] = HttpUtility.HtmlDecode(ReturnValueIfNotZero(xe_produkt.AttributeValue("products_name"), true));
                            dr_produkt["Producent"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("manufacturers_name"), true);
                            dr_produkt["Dostawca"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("dostawca"), true);
                            // Price and tax rate are stored as text with the decimal point
                            // replaced by a comma. For example, "12.50" becomes "12,50".
                            dr_produkt["Cena netto"] = xe_produkt.AttributeValue("products_price").Replace(".", ",");
                            dr_produkt["Stawka VAT [%]"] = xe_produkt.AttributeValue("tax_rate").Replace(".", ",");
                            dr_produkt["Opis"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("products_description"), false);
                            dr_produkt["Krótki opis"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("short_description"), false);
                            dr_produkt["ProductUrl"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("ProductUrl"), false);
                            // A missing or empty unit defaults to "szt.", and missing categories
                            // default to "0".
                            dr_produkt["JM"] = xe_produkt.AttributeValueIfNullOrEmpty("JM", "szt.");
                            dr_produkt["Kategoria"] = xe_produkt.AttributeValueIfNullOrEmpty("Kategoria", "0");
                            dr_produkt["Kategoria2"] = xe_produkt.AttributeValueIfNullOrEmpty("Kategoria2", "0");
                            dr_produkt["Kategoria3"] = xe_produkt.AttributeValueIfNullOrEmpty("Kategoria3", "0");
                            dr_produkt["Kategoria4"] = xe_produkt.AttributeValueIfNullOrEmpty("Kategoria4", "0");
                            dr_produkt["Kategoria5"] = xe_produkt.AttributeValueIfNullOrEmpty("Kategoria5", "0");
                            // The numeric fields get the same dot-to-comma change before
                            // DecimalHelper.ParseString converts them.
                            dr_produkt["Waga"] = DecimalHelper.ParseString(xe_produkt.AttributeValue("products_weight").Replace(".", ","));
                            dr_produkt["Cena hurt"] = DecimalHelper.ParseString(xe_produkt.AttributeValue("Hurt").Replace(".", ","));
                            dr_produkt["Cena promo"] = DecimalHelper.ParseString(xe_produkt.AttributeValue("Promo").Replace(".", ","));
                            dr_produkt["Cena zakup"] = DecimalHelper.ParseString(xe_produkt.AttributeValue("Zakup").Replace(".", ","));
                            dr_produkt["Ilość"] = DecimalHelper.ParseString(xe_produkt.AttributeValue("Ilosc").Replace(".", ","));
                            dr_produkt["Symbol_dostawca"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("Symbol_dostawca"), false);
                            dr_produkt["EAN"] = ReturnValueIfNotZero(xe_produkt.AttributeValue("EAN"), false);
                            dr_produkt["PoleDodatkowe1"] = xe_produkt.AttributeValueIfNullOrEmpty("PoleDodatkowe1", string.Empty);
                            dr_produkt["PoleDodatkowe2"] = xe_produkt.AttributeValueIfNullOrEmpty("PoleDodatkowe2", string.Empty);
                            dr_produkt["PoleDodatkowe3"] = xe_produkt.AttributeValueIfNullOrEmpty("PoleDodatkowe3", string.Empty);
                            dr_produkt["PoleDodatkowe4"] = xe_produkt.AttributeValueIfNullOrEmpty("PoleDodatkowe4", string.Empty);
                            dr_produkt["Notes"] = xe_produkt.AttributeValueIfNullOrEmpty("Notes", string.Empty);
                            dr_produkt["Lokalizacja"] = xe_produkt.AttributeValueIfNullOrEmpty("Lokalizacja", string.Empty);
                            zwrot.Tables[0].Rows.Add(dr_produkt);

                            if (rozmiary != null)
                            {

                                // Variants are linked to a product through the produkt attribute
                                // of their rozmiary group, compared as text with the product Id.
                                // Each child of a matching group becomes a Tables[1] row. An Id
                                // attribute that does not parse leaves the variant Id at 0.
                                // Variant numbers go to DecimalHelper.ParseString without the
                                // dot-to-comma change used for product rows.
                                foreach (XElement xe_rozmiary in rozmiary.Where(x => x.AttributeValue("produkt") == dr_produkt["Id"].ToString()).Elements())
                                {
                                    DataRow dr_rozmiary = zwrot.Tables[1].NewRow();
                                    int variantImage = 0;
                                    if (xe_rozmiary.AttributeValue("Id") != null)
                                    {
                                        Int32.TryParse(xe_rozmiary.AttributeValue("Id"), out variantImage);
                                    }
                                    dr_rozmiary["Id"] = variantImage;
                                    dr_rozmiary["Produkt"] = xe_produkt.AttributeValue("products_id");
                                    dr_rozmiary["Cecha"] = xe_rozmiary.AttributeValue("cecha");
                                    dr_rozmiary["Cecha2"] = xe_rozmiary.AttributeValue("cecha2");
                                    dr_rozmiary["Wartosc"] = xe_rozmiary.AttributeValue("wartosc");
                                    dr_rozmiary["Wartosc2"] = xe_rozmiary.AttributeValue("wartosc2");
                                    dr_rozmiary["Symbol"] = xe_rozmiary.AttributeValue("symbol");
                                    dr_rozmiary["EAN"] = xe_rozmiary.AttributeValue("EAN");
                                    dr_rozmiary["Ilość"] = DecimalHelper.ParseString(xe_rozmiary.AttributeValue("Ilosc"));
                                    dr_rozmiary["Promo"] = DecimalHelper.ParseString(xe_rozmiary.AttributeValue("promo"));
                                    dr_rozmiary["Zakup"] = DecimalHelper.ParseString(xe_rozmiary.AttributeValue("zakup"));
                                    dr_rozmiary["Cena"] = DecimalHelper.ParseString(xe_rozmiary.AttributeValue("cena"));
                                    dr_rozmiary["ProductUrl"] = ReturnValueIfNotZero(xe_rozmiary.AttributeValue("ProductUrl"), false);
                                    zwrot.Tables[1].Rows.Add(dr_rozmiary);
                                }
                            }

                            if (powiazane != null)
                            {

                                // Every child of a powiazane group whose produkt attribute equals
                                // this product's Id becomes a Tables[4] row pairing the product
                                // with the linked id.
                                foreach (XElement xe_powiaane in powiazane.Where(x => x.AttributeValue("produkt") == dr_produkt["Id"].ToString()).Elements())
                                {
                                    DataRow dr_powiazane = zwrot.Tables[4].NewRow();
                                    dr_powiazane["Produkt"] = xe_produkt.AttributeValue("products_id");
                                    dr_powiazane["Powiazany"] = xe_powiaane.AttributeValue("id");
                                    zwrot.Tables[4].Rows.Add(dr_powiazane);
                                }
                            }

                            if (wersje != null)
                            {
                                //obsługa wersji językowych
                                foreach (XElement xe_wersje in wersje.Where(x => x.AttributeValue("produkt") == dr_produkt["Id"].ToString()).Elements())
                                {
                                    DataRow dr_wersje = zwrot.Tables[2].NewRow();

                                    // The product Id is parsed as Int32, and a non-numeric or
                                    // oversized id gives 0.
                                    string id = dr_produkt["Id"].ToString();
                                    Int32 produktId = 0;
                                    Int32.TryParse(id, out produktId);
                                    dr_wersje["Produkt"] = produktId;

                                    // Each child element name is used directly as a column name. A
                                    // name that the GetDS table lacks throws, which ends the parse
                                    // of the whole response, and rows added before that point stay
                                    // in the DataSet.
                                    foreach (XNode c in xe_wersje.Nodes())
                                    {
                                        if (c is XElement)
                                        {
                                            XElement ch = (XElement)c;
                                            string name = ch.Name.ToString();
                                            dr_wersje[name] = ch.Value.ToString();
                                        }
                                    }

                                    zwrot.Tables[2].Rows.Add(dr_wersje);
                                }
                            }
                        }
                    }
                }
                // Parameters are processed once, after the product loop, for every product in the
                // response, including products that were skipped for lacking products_id. A
                // non-numeric produkt attribute gives 0, and child element names must match
                // existing Tables[3] columns, as with language versions.
                if (parametry != null)
                {
                    foreach (XElement xe_parametry in parametry.Elements())
                    {
                        DataRow dr_parametry = zwrot.Tables[3].NewRow();
                        string id = xe_parametry.AttributeValue("produkt");
                        Int32 produktId = 0;
                        Int32.TryParse(id, out produktId);
                        dr_parametry["Produkt"] = produktId;
                        foreach (XNode c in xe_parametry.Nodes())
                        {
                            if (c is XElement)
                            {
                                XElement ch = (XElement)c;
                                string name = ch.Name.ToString();
                                dr_parametry[name] = ch.Value.ToString();
                            }
                        }
                        zwrot.Tables[3].Rows.Add(dr_parametry);
                    }
                }



            }
            catch (Exception ex)
            {
                // A failed batch leaves any rows it already added, and the error is recorded only
                // in evLog, so callers of PobierzProdukty get a DataSet back in every case.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd podczas ładowania produktów ze sklepu. Opis: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Critical
                });
            }
        }

        private string ReturnValueIfNotZero(string s, bool additionalReplace)
        {
            if (additionalReplace == true)
            {
                s.Replace("&amp;quot;", "\"").Replace("'", "'''");
            }

            // Only the exact text "0" is mapped to an empty string. Any other value, including
            // "0.0" or " 0", is returned as it is.
            if (s != "0")
            {
                return s;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The bool from CleanCache is discarded, so the outcome of the request shows only through
        /// evLog, and only for exceptions.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            CleanCache();
            return CacheObject;
        }

        /// <summary>
        /// Posts credentials and the source to the WyczyscCache endpoint. It returns true only when
        /// koperta/produkty/error reads "0". A non-zero or missing error element returns false
        /// without logging, while a reply that does not parse is logged as Critical.
        /// </summary>
        private bool CleanCache()
        {
            bool zwrot = false;
            var msg = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
            {
                POSTParams ={
                  new SendHelper.Params() {paramName = "auth_user", paramValue = Wejscie.Login},
                  new SendHelper.Params() {paramName = "auth_pwd", paramValue = Wejscie.Pwd},
                  new SendHelper.Params() {paramName = "p_Zrodlo", paramValue = Wejscie.Zrodlo}
              }
            }.POST(GenerateUrl(Metody.WyczyscCache));

            var response = msg.BodyStr;

            var path = Path.GetTempFileName();

            try
            {

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(response);
                XmlNode node = doc.SelectSingleNode("/koperta/produkty/error");
                if ((node != null) && (node.InnerText == "0"))
                {
                    zwrot = true;
                }
                else
                {
                    node = doc.SelectSingleNode("/koperta/produkty/msg");
                    zwrot = false;
                }
            }
            catch (Exception ex)
            {
                zwrot = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Critical
                });
            }
            return zwrot;
        }

        /// <summary>
        /// Sends one language version of a product name by symbol and language code to the fixed
        /// plik,112.htm path under Wejscie.Url.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            bool zwrot = false;
            string response;
            NewWebservice nw = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
            {
                POSTParams ={
                  new SendHelper.Params() {paramName = "auth_user", paramValue = Wejscie.Login},
                  new SendHelper.Params() {paramName = "auth_pwd", paramValue = Wejscie.Pwd},
                  new SendHelper.Params() {paramName = "p_PN", paramValue = _symbol},
                  new SendHelper.Params() {paramName = "lang", paramValue = _lang},
                  new SendHelper.Params() {paramName = "name", paramValue = _name}
              }
            };
            response = nw.POST(Wejscie.Url + @"plik,112.htm").BodyStr;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(response);

                XmlNode error = doc.SelectSingleNode("/koperta/error");
                // A reply with error "0", or with no error element at all, counts as success. Any
                // other error value is logged as a warning together with the full response text,
                // and the result is false.
                if ((error != null && error.InnerText == "0") || error == null)
                {
                    zwrot = true;
                    XmlNode produkt = doc.SelectSingleNode("/koperta/produkt");
                }
                else
                {
                    zwrot = false;
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = String.Format("Błąd przy aktualizacji wersji językowej produktu . Wersja: {1}. Kod: {0}. Błąd: {3}. Opis błędu: {2}", _symbol, _lang, response, error.InnerText),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = _symbol,
                        Type = EventType.Warning
                    });
                }
            }
            catch (Exception ex)
            {
                // A reply that does not parse as XML, including an empty or null body, is logged
                // as Critical, and the result is false.
                zwrot = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd przy aktualizacji wersji językowej produktu . Wersja: {1}. Kod: {0}. Opis błędu: {2}", _symbol, _lang, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Critical
                });
            }
            return zwrot;
        }
    }
}
