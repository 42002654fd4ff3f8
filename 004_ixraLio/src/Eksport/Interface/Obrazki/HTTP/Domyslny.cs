/*
 * Talks to a shop-side HTTP endpoint to upload one product image, check whether an image already
 * exists, and download image lists. Every request is a form POST built through NewWebservice,
 * carrying auth_user and auth_pwd, sent to url plus a fixed page suffix, and each XML reply is
 * read from a root koperta element. Send and CheckImage take their input from atrybuty, and Send
 * writes its results back into atrybuty.odebrane, so atrybuty must be set before either runs.
 * Pobierz fills a table made by pomoc.dtZdjecia, either in one request or in packages whose count
 * and size the server reports first. Download failures are added to evLog instead of being thrown.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;
using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    /// <summary>
    /// Implements iHTTP over form posts; the caller sets url, the credentials, ConnStr,
    /// IdUstawienia and atrybuty through the properties before calling any method.
    /// </summary>
    class Domyslny : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }

        /// <summary>
        /// Base address that every endpoint suffix is appended to with no separator added, so it
        /// must already end the way the suffixes expect, as in url + "plik,36.htm".
        /// </summary>
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        /// <summary>
        /// Image being sent or checked; Send and CheckImage read its fields, the download methods
        /// read its ModRewrite flag, and Send stores the server's reply in its odebrane member.
        /// </summary>
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }

        /// <summary>
        /// Compared in PobierzZdjecia against the PrestaShop type names to decide how each Sciezka
        /// value is built.
        /// </summary>
        public string TypWebserwisu { get; set; }
        /// <summary>
        /// Collects warnings and errors from the download methods; it starts empty in the
        /// constructor, and callers read it after the call because those methods do not throw.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        public Domyslny()
        {
            evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// Uploads the image described by atrybuty in one POST and returns true only when the reply
        /// parses and its /koperta/error is exactly "0". Every field, including the base64 content
        /// and md5, goes out as a form parameter, with the two boolean flags sent as "1" or "0".
        /// </summary>
        public bool Send()
        {
            bool wysylka;

            try
            {
                // Resolves to the single-argument virtual GenerateUrl, because C# prefers the
                // overload that needs no default argument, so the target is url + "plik,36.htm".
                NewWebservice.Msg odpowiedz = new NewWebservice(ConnStr, IdUstawienia)
                {
                    POSTParams = {new SendHelper.Params { paramName = "auth_user", paramValue = auth_user },
                                               new SendHelper.Params { paramName = "auth_pwd", paramValue = auth_pwd },
                                               new SendHelper.Params { paramName = "po_Produkt", paramValue = atrybuty.po_Produkt },
                                               new SendHelper.Params { paramName = "po_Symbol", paramValue = atrybuty.po_Symbol },
                                               new SendHelper.Params { paramName = "po_Zrodlo", paramValue = atrybuty.po_Zrodlo },
                                               new SendHelper.Params { paramName = "po_KluczObcy", paramValue = atrybuty.po_KluczObcy },
                                               new SendHelper.Params { paramName = "po_Plik", paramValue = atrybuty.po_Plik },
                                               new SendHelper.Params { paramName = "po_Nazwa", paramValue = atrybuty.po_Nazwa },
                                               new SendHelper.Params { paramName = "po_Opis", paramValue = atrybuty.po_Opis },
                                               new SendHelper.Params { paramName = "po_Size", paramValue = atrybuty.po_Size },
                                               new SendHelper.Params { paramName = "po_MIME", paramValue = atrybuty.po_MIME },
                                               new SendHelper.Params { paramName = "po_Width", paramValue = atrybuty.po_Width },
                                               new SendHelper.Params { paramName = "po_Height", paramValue = atrybuty.po_Height },
                                               new SendHelper.Params { paramName = "po_Widok", paramValue = atrybuty.po_Widok },
                                               new SendHelper.Params { paramName = "po_Glowne", paramValue = atrybuty.glowne ? "1" : "0" },
                                               new SendHelper.Params { paramName = "base64", paramValue = atrybuty.base64 },
                                               new SendHelper.Params { paramName = "md5", paramValue = atrybuty.md5 },
                                               new SendHelper.Params { paramName = "p_Sciezka", paramValue = atrybuty.ImgDir },
                                               new SendHelper.Params { paramName = "kodKreskowy", paramValue = atrybuty.KodKreskowy },
                                               new SendHelper.Params { paramName = "po_VariantId", paramValue = atrybuty.variantId },
                                               new SendHelper.Params { paramName = "po_CechaVariantId", paramValue = atrybuty.cechaVariantId },
                                               new SendHelper.Params { paramName = "DebugMode", paramValue = atrybuty.DebugMode ? "1" : "0" },
                                               new SendHelper.Params { paramName = "IdProgramu", paramValue = atrybuty.IdProgramu.ToString() }
                            }
                }.POST(GenerateUrl(Metody.WyslijZdjecie));

                string wynik = odpowiedz.BodyStr;

                // An empty body leaves nothing to parse: with HttpCode 0 the ErrMsg is passed on
                // unchanged, otherwise the message names the code, so 500 gives "Błąd HTTP: 500.
                // Opis ..." followed by ErrMsg.
                if (string.IsNullOrEmpty(wynik))
                {
                    if (odpowiedz.HttpCode == 0)
                    {
                        atrybuty.odebrane.errMsg = odpowiedz.ErrMsg;
                    }
                    else
                    {
                        atrybuty.odebrane.errMsg = string.Format("Błąd HTTP: {0}. Opis {1}", odpowiedz.HttpCode, odpowiedz.ErrMsg);
                    }

                    return false;
                }

                XmlDocument xRoot = new XmlDocument();
                // LoadXml throws on a body that is not well-formed XML; the catch below turns that
                // into false and leaves errMsg as it was.
                xRoot.LoadXml(wynik);

                XPathNavigator nav = xRoot.CreateNavigator();
                nav.MoveToFirstChild();
                nav.MoveToChild("koperta", "");
                nav.MoveToChild("error", "");

                // korzystajac z mozliwosci xpath wczytuje poszczególne wartosci
                XmlNode xWebserwis = xRoot.SelectSingleNode("/koperta/webserwis");
                // These three optional nodes are copied whenever they are present, whether or not
                // the reply reports an error.
                if (xWebserwis != null)
                {
                    atrybuty.odebrane.typWebserwisu = xWebserwis.InnerText;
                }

                XmlNode xMiniaturki = xRoot.SelectSingleNode("/koperta/miniaturki");
                if (xMiniaturki != null)
                {
                    atrybuty.odebrane.miniaturki = xMiniaturki.InnerText;
                }

                XmlNode xCSCartCatalog = xRoot.SelectSingleNode("/koperta/CScartCatalog");
                if (xCSCartCatalog != null)
                {
                    atrybuty.odebrane.CSCartCatalog = xCSCartCatalog.InnerText;
                }

                XmlNode nodeError = xRoot.SelectSingleNode("/koperta/error");
                // Success needs the error node to exist and to hold exactly "0"; a missing node,
                // "1", or "0" padded with whitespace all take the failure branch.
                if (nodeError != null && nodeError.InnerText == "0")
                {
                    #region
                    XmlNode nodeId = xRoot.SelectSingleNode("/koperta/id");
                    if (nodeId != null)
                    {
                        atrybuty.odebrane.po_Id = nodeId.InnerText;
                    }

                    XmlNode nodeMin = xRoot.SelectSingleNode("/koperta/min");
                    XmlNode nodeAvg = xRoot.SelectSingleNode("/koperta/avg");
                    XmlNode nodeMax = xRoot.SelectSingleNode("/koperta/max");
                    // SelectNodes gathers every size variant of the uploaded image; the array
                    // below is sized to that count, so a reply listing none leaves an empty array.
                    XmlNodeList nodeRozmiary = xRoot.SelectNodes("/koperta/zdjecia/zdjecie");

                    if (nodeMin != null)
                    {
                        atrybuty.odebrane.min = nodeMin.InnerText;
                    }
                    if (nodeMax != null)
                    {
                        atrybuty.odebrane.max = nodeMax.InnerText;
                    }
                    if (nodeAvg != null)
                    {
                        atrybuty.odebrane.avg = nodeAvg.InnerText;
                    }

                    if (nodeRozmiary != null)
                    {
                        atrybuty.odebrane.rozmiary = new rozmiaryZdjec[nodeRozmiary.Count];
                        int licznik = 0;

                        foreach (XmlNode rozmiar in nodeRozmiary)
                        {
                            int _rozmiar = 0;
                            rozmiaryZdjec nowyRozmiarZdjecia = new rozmiaryZdjec();

                            // Attributes other than size, prefix and path are ignored, and a
                            // missing or non-numeric size leaves the variant's size at 0.
                            foreach (XmlAttribute atrybut in rozmiar.Attributes)
                            {
                                switch (atrybut.Name)
                                {
                                    case "size":
                                        int.TryParse(rozmiar.Attributes["size"].Value.ToString(), out _rozmiar);
                                        break;

                                    case "prefix":
                                        nowyRozmiarZdjecia.prefix = rozmiar.Attributes["prefix"].Value.ToString();
                                        break;

                                    case "path":
                                        nowyRozmiarZdjecia.path = rozmiar.Attributes["path"].Value.ToString();
                                        break;
                                }
                            }

                            nowyRozmiarZdjecia.size = _rozmiar;
                            atrybuty.odebrane.rozmiary[licznik] = nowyRozmiarZdjecia;
                            licznik += 1;
                        }
                    }
                    #endregion

                    wysylka = true;
                }
                else
                {
                    #region
                    wysylka = false;
                    // The raw reply is kept with only < and > escaped, so <error>1</error> becomes
                    // &lt;error&gt;1&lt;/error&gt;, while ampersands and quotes stay as they are.
                    atrybuty.odebrane.zawartosc = wynik.Replace("<", "&lt;").Replace(">", "&gt;");

                    // If the reply has no /koperta/msg node, nodeMsg is null and reading InnerText
                    // throws, so the catch returns false and errMsg is not updated.
                    XmlNode nodeMsg = xRoot.SelectSingleNode("/koperta/msg");
                    atrybuty.odebrane.errMsg = nodeMsg.InnerText;
                    #endregion
                }
            }
            catch
            {
                // Any exception from the POST, the parse or the node reads ends here; nothing is
                // written to evLog, so the caller sees only false and whatever errMsg already
                // held.
                wysylka = false;
            }

            return wysylka;
        }

        public void SendCollectedImages()
        {

        }

        /// <summary>
        /// Builds the download address: with modrewrite true, PobierzZdjecia maps to url +
        /// "plik,16.htm", with false it maps to url + "?plik=16", and any other method gives an
        /// empty string in both modes.
        /// </summary>
        private string GenerateUrl(Metody metoda, bool modrewrite = true)
        {
            if (modrewrite)
            {
                if (metoda == Metody.PobierzZdjecia)
                {
                    return url + "plik,16.htm";
                }
                return string.Empty;
            }
            if (metoda == Metody.PobierzZdjecia)
            {
                return url + "?plik=16";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns a new table in the pomoc.dtZdjecia layout. With NowyAlgorytm the server is first
        /// asked, through action getPaczki, how many packages there are and how large each one is,
        /// and PobierzZdjecia then runs once per package; otherwise it runs once with no limit,
        /// which lets the name search apply.
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable dtProdukciki = (DataTable)pomoc.dtZdjecia();
            if (NowyAlgorytm)
            {
                // The package query goes to the same download address as the photo requests and
                // differs from them only in its action parameter.
                NewWebservice.Msg odpowiedz = new NewWebservice(ConnStr, IdUstawienia)
                {
                    POSTParams = {new SendHelper.Params { paramName = "auth_user", paramValue = auth_user },
                                               new SendHelper.Params { paramName = "auth_pwd", paramValue = auth_pwd },
                                               new SendHelper.Params { paramName = "action", paramValue = "getPaczki" }
                            }
                }.POST(GenerateUrl(Metody.PobierzZdjecia, atrybuty.ModRewrite));
                try
                {
                    XmlDocument wynik = new XmlDocument();
                    // The body goes through the zleZnaki helpers before LoadXml so that characters
                    // that are illegal in XML are removed; a body that still does not parse throws
                    // and is logged as an error below.
                    wynik.LoadXml(zleZnaki.RemoveInvalidXmlChars(zleZnaki.XmlString(odpowiedz.BodyStr)));


                    XmlNode odp = wynik.SelectSingleNode("/koperta/paczka");
                     if (odp != null)
                     {
                         int wielkoscPaczki = 0;
                         int ilePaczek = 0;
                         // A missing attribute throws and is logged in the catch below, while a
                         // non-numeric value leaves 0, and an ilePaczek of 0 means no photo
                         // request is made at all.
                         int.TryParse(odp.Attributes["ilePaczek"].Value.ToString(), out ilePaczek);
                         int.TryParse(odp.Attributes["wielkoscPaczki"].Value.ToString(), out wielkoscPaczki);

                         // Each package asks for wielkoscPaczki rows starting at i *
                         // wielkoscPaczki: with ilePaczek 3 and wielkoscPaczki 50 the offsets are
                         // 0, 50 and 100, and all the rows land in the same table. If
                         // wielkoscPaczki parsed as 0, each call falls into the no-limit branch of
                         // PobierzZdjecia.
                         for (int i = 0; ilePaczek > i; i++)
                         {
                            
                            PobierzZdjecia(dtProdukciki, TypWebserwisu, szukajNazwa, czego, wielkoscPaczki, (i * wielkoscPaczki));
                         }
                     }
                     else
                     {
                         // Without a paczka node only a warning is logged, and the returned table
                         // stays empty.
                         evLog.Add(new EventLogHelper()
                         {
                             ErrMsg = $"Błąd podczas metody pobieranie zdjęć wg nowego algorytmu. Opis: brak informacji w pliku o nodzie /koperta/paczka.",
                             ShopId = this.IdUstawienia,
                             Type = EventType.WARNING
                         });
                     }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas metody pobieranie zdjeć wg nowego algorytmu. Opis: {ex.Message}",
                        ShopId = this.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.ERROR
                    });
                }
            }
            else
            {
                PobierzZdjecia(dtProdukciki, TypWebserwisu, szukajNazwa, czego, 0, 0);
            }         
            return dtProdukciki;
        }

        /// <summary>
        /// Sends one download request and adds a row to zwrot for every /koperta/zdjecia/zdjecie
        /// element. Errors are logged to evLog, and rows added before a failure stay in the table.
        /// </summary>
        private void PobierzZdjecia(DataTable zwrot, string _webserwis, string szukajNazwa, Produkt.czegoSzukac szukajCo, int limit = 0, int offset =0)
        {
            NewWebservice webservice = new NewWebservice(ConnStr, IdUstawienia);
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_user", paramValue = auth_user });
            webservice.POSTParams.Add(new SendHelper.Params { paramName = "auth_pwd", paramValue = auth_pwd });
            // Paging and name search exclude each other: when limit is positive, the offset is
            // sent under iloscWpaczce and szukajNazwa is ignored; the search is sent only when
            // there is no limit and szukajNazwa is not the empty string.
            if (limit > 0)
            {
                webservice.POSTParams.Add(new SendHelper.Params { paramName = "limit", paramValue = limit.ToString() });
                webservice.POSTParams.Add(new SendHelper.Params { paramName = "iloscWpaczce", paramValue = offset.ToString() });
            }
            else
            {
                if (szukajNazwa != string.Empty)
                {
                    webservice.POSTParams.Add(new SendHelper.Params { paramName = "szukajNazwa", paramValue = szukajNazwa });
                    webservice.POSTParams.Add(new SendHelper.Params { paramName = "szukajC", paramValue = szukajCo.ToString() });
                }
            }
            
            NewWebservice.Msg odpowiedz = webservice.POST(GenerateUrl(Metody.PobierzZdjecia, atrybuty.ModRewrite));
            string wynik= odpowiedz.BodyStr;
            try
            {
                var xml = XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(zleZnaki.XmlString(wynik)));

                // If the root has no zdjecia child, Element returns null and the call to Elements
                // throws, which is logged below as an error.
                var zdjecia = xml.Root.Element("zdjecia").Elements("zdjecie");
                if (zdjecia != null)
                {
                    foreach (var zdjEl in zdjecia)
                    {
                        DataRow newR = zwrot.NewRow();

                        long prodId = 0;
                        // A missing or non-numeric attribute falls back to 0 through the default
                        // value and TryParse, so Produkt, Order and isAttribute are never DBNull
                        // on the rows built here.
                        long.TryParse(zdjEl.AttributeValueIfNull("produkt", "0"), out prodId);
                        newR["Produkt"] = prodId;

                        int _order = 0;
                        int.TryParse(zdjEl.AttributeValueIfNull("order", "0"), out _order);
                        newR["Order"] = _order;

                        newR["Name"] = zdjEl.AttributeValueIfNull("name", string.Empty);

                        newR["Sufix"] = zdjEl.AttributeValueIfNull("sufix", string.Empty);

                        newR["Symbol"] = zdjEl.AttributeValueIfNull("products_model",  string.Empty);

                        int _isAttribute = 0;
                        int.TryParse(zdjEl.AttributeValueIfNull("isAttribute", "0"), out _isAttribute);
                        newR["isAttribute"] = _isAttribute;


                        // For the three listed PrestaShop types, sciezka holds an id that is split
                        // into one folder per character: sciezka 123 gives 1/2/3/123.jpg, or
                        // 1/2/3/123-home.jpg when sufix is -home. Any other type stores sciezka
                        // unchanged.
                        if (_webserwis == "PrestaShop 1.5" || _webserwis == "PrestaShop 1.6" || _webserwis == "PrestaShop 8.x")
                        {
                            if (newR["Sufix"].ToString() != string.Empty)
                            {
                                newR["Sciezka"] = string.Join("/", zdjEl.AttributeValue("sciezka").ToCharArray()) + "/" + zdjEl.AttributeValue("sciezka") + newR["Sufix"].ToString() + ".jpg";
                            }
                            else
                            {
                                newR["Sciezka"] = string.Join("/", zdjEl.AttributeValue("sciezka").ToCharArray()) + "/" + zdjEl.AttributeValue("sciezka") + ".jpg";
                            }
                        }
                        else
                        {
                            newR["Sciezka"] = zdjEl.AttributeValue("sciezka");
                        }

                        // domyslne takes precedence, and glowne is read only when domyslne is
                        // empty or whitespace.
                        newR["Domyslne"] = zdjEl.AttributeValue("domyslne");
                        if (string.IsNullOrWhiteSpace(newR["Domyslne"].ToString()))
                        {
                            newR["Domyslne"] = zdjEl.AttributeValue("glowne");
                        }

                        zwrot.Rows.Add(newR);
                    }
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd podczas metody pobieranie. Opis: {ex.Message}",
                    ShopId = this.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.ERROR
                });
            }
        }

        /// <summary>
        /// Lists, in document order, the id attribute of every image returned from url +
        /// "plika,16,wszystkie.htm"; when reading fails it logs the error and returns null, not an
        /// empty list.
        /// </summary>
        public List<string> PobierzTylkoZdjecia()
        {
            #region
            string wynik = new NewWebservice(ConnStr, IdUstawienia)
            {
                POSTParams = {new SendHelper.Params { paramName = "auth_user", paramValue = auth_user },
                                               new SendHelper.Params { paramName = "auth_pwd", paramValue = auth_pwd }
                            }
            }
            .POST(url + "plika,16,wszystkie.htm").BodyStr;

            string tmpFileName = Path.GetTempFileName();
            // The body is staged in a temp file written as UTF-8 and read back through an
            // XmlReader that prohibits DTD processing and has no resolver, so DTDs are rejected
            // and no external resources are fetched.
            File.WriteAllText(tmpFileName, wynik, Encoding.UTF8);
            List<string> zwrot = new List<string>();

            try
            {
                XPathDocument xDocument;
                using (XmlReader reader = XmlReader.Create(tmpFileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    xDocument = new XPathDocument(reader);
                }
                // The using block has already closed the reader, so the file is no longer held
                // open when it is deleted.
                File.Delete(tmpFileName);

                XPathNavigator nav = xDocument.CreateNavigator();

                // Compile a standard XPath expression
                XPathExpression expr = nav.Compile("/koperta/zdjecia/zdjecie");
                XPathNodeIterator iterator = nav.Select(expr);

                while (iterator.MoveNext())
                {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    // GetAttribute returns an empty string when an element has no id, so such an
                    // image adds "" to the list instead of being skipped.
                    zwrot.Add(nav2.GetAttribute("id", ""));
                }

                return zwrot;
            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd podczas metody pobieranie. Opis: {ex.Message}",
                    ShopId = this.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.ERROR
                });

                return null;
            }
            #endregion
        }

        /// <summary>
        /// Upload address for Send: only WyslijZdjecie has a suffix, and every other method gives
        /// an empty string. Because the method is virtual, a subclass can send uploads to a
        /// different page.
        /// </summary>
        protected virtual string GenerateUrl(Metody metoda)
        {
            if (metoda == Metody.WyslijZdjecie)
            {
                return string.Format("{0}plik,36.htm", url);
            }

            return string.Empty;
        }

        /// <summary>
        /// Asks the endpoint whether the image in atrybuty already exists by sending its
        /// identifying fields and md5. Returns true only when the reply deserializes and its id is
        /// non-blank and not "0"; every failure, including a network or parse exception, gives
        /// false.
        /// </summary>
        public bool CheckImage()
        {
            try
            {
                CheckImageXML.koperta XMLObj = ConversionHelper.XMLStringToObject<CheckImageXML.koperta>(new NewWebservice(ConnStr, IdUstawienia)
                {
                    POSTParams = {new SendHelper.Params { paramName = "auth_user", paramValue = auth_user },
                                               new SendHelper.Params { paramName = "auth_pwd", paramValue = auth_pwd },
                                               new SendHelper.Params { paramName = "po_Produkt", paramValue = atrybuty.po_Produkt },
                                               new SendHelper.Params { paramName = "po_Symbol", paramValue = atrybuty.po_Symbol },
                                               new SendHelper.Params { paramName = "po_KluczObcy", paramValue = atrybuty.po_KluczObcy },
                                               new SendHelper.Params { paramName = "kodKreskowy", paramValue = atrybuty.KodKreskowy },
                                               new SendHelper.Params { paramName = "po_VariantId", paramValue = atrybuty.variantId }, 
                                               new SendHelper.Params { paramName = "po_CechaVariantId", paramValue = atrybuty.cechaVariantId },
                                               new SendHelper.Params { paramName = "po_Glowne", paramValue = atrybuty.glowne ? "1" : "0" },
                                               new SendHelper.Params { paramName = "md5", paramValue = atrybuty.md5 }
                            }
                }.POST(string.Format("{0}plik,3666.htm", url)).BodyStr);


                if (XMLObj != null && !string.IsNullOrWhiteSpace(XMLObj.id) && XMLObj.id != "0")
                {
                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }            
        }

    }

    /// <summary>
    /// Holds the XmlSerializer mapping for the koperta reply that CheckImage deserializes.
    /// </summary>
    public class CheckImageXML
    {
        /// <summary>
        /// Maps the root koperta element with no namespace. Nullable members stay null when their
        /// element is absent, and error is a byte, so a value outside 0–255 makes deserialization
        /// throw, which CheckImage turns into false. CheckImage reads only id.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
        public class koperta
        {
            private string webserwisField;
            private System.Nullable<byte> errorField;
            private string idField;
            private System.Nullable<int> minField;
            private System.Nullable<int> avgField;
            private System.Nullable<int> maxField;

            public string webserwis
            {
                get
                {
                    return this.webserwisField;
                }
                set
                {
                    this.webserwisField = value;
                }
            }

            public System.Nullable<byte> error
            {
                get
                {
                    return this.errorField;
                }
                set
                {
                    this.errorField = value;
                }
            }

            public string id
            {
                get
                {
                    return this.idField;
                }
                set
                {
                    this.idField = value;
                }
            }

            public System.Nullable<int> min
            {
                get
                {
                    return this.minField;
                }
                set
                {
                    this.minField = value;
                }
            }

            public System.Nullable<int> avg
            {
                get
                {
                    return this.avgField;
                }
                set
                {
                    this.avgField = value;
                }
            }

            public System.Nullable<int> max
            {
                get
                {
                    return this.maxField;
                }
                set
                {
                    this.maxField = value;
                }
            }
        }
    }
}
