/*
 * Fetches data from an XML gateway over HTTPS form POSTs and maps the replies onto
 * XML-serializable classes. pobierz reads credentials and cache settings once in its constructor.
 * GetFile, GetCheck and GetPricesStocks each build a parameter list and pass it to the static
 * DownloadFile, which either writes the reply body to a file or returns it inside a Message.
 * NecessaryComponentsToBuildProduct downloads and deserializes groups, producers, parameters,
 * units and classes, and optionally metagroups, entirely inside its constructor, and retries a
 * query once when it comes back empty. The PricesStocks and Large namespaces hold the classes that
 * XmlSerializer fills from product replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Xml.Serialization;
using Chilkat;

namespace ixraLio.objekty.online.AB
{
    /// <summary>
    /// Pobieranie plików z bramki XML
    /// </summary>
    public class pobierz
    {
        private bool use_metagroups;
        /// <summary>
        /// The download methods report their failures through Message.ErrMsg rather than through
        /// this field, so a caller wanting error text must use the static DownloadFile directly.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        /// <summary>
        /// The credentials are filled once in the constructor and copied into the client, login and
        /// pass fields of every request this instance builds.
        /// </summary>
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string kod = string.Empty;
        /// <summary>
        /// The cache settings are sent to the gateway verbatim as the use_cache and cache_refresh
        /// form values; after construction they are never empty.
        /// </summary>
        private string use_cache = string.Empty;
        private string cache_refresh = string.Empty;
        /// <summary>
        /// build the file download provider
        /// if use_cache or cache_refresh is empty - "0" is used instead
        /// </summary>
        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Each setting is read with the same idUstawienia, _registry_Logowanie and Conn
            // arguments; only the key name differs.
            this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginAB", true, Conn);
            this.pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdAB", true, Conn);
            this.kod = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KodAB", true, Conn);
            this.use_cache = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UseCacheAB", true, Conn);
            this.cache_refresh = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RefreshCacheAB", true, Conn);
            // Only the exact string "True" enables metagroups; "true", "1" or an empty value all
            // give false.
            this.use_metagroups = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UseMetaGroups", true, Conn).Equals("True") ? true : false;

            // An empty or null setting becomes "0", so the gateway always receives a value for
            // both cache fields.
            if (string.IsNullOrEmpty(this.use_cache))
                this.use_cache = "0";

            if (string.IsNullOrEmpty(this.cache_refresh))
                this.cache_refresh = "0";
        }

        /// <summary>
        /// Requests the product list with descriptions and writes the reply to _fileOut. Only the
        /// Zwrot flag reaches the caller; if _fileOut is empty, the body is held in
        /// Message.Content, which this method discards.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            // The order of the Add calls is the order in which the fields appear in the form body.
            var param = new List<Eksport.SendHelper.Params>();

            param.Add(new Eksport.SendHelper.Params { paramName = "client", paramValue = kod });
            param.Add(new Eksport.SendHelper.Params { paramName = "login", paramValue = login });
            param.Add(new Eksport.SendHelper.Params { paramName = "pass", paramValue = pwd });

            // This is the only request in the class that adds withdesc, set to "1".
            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "products_all" });
            param.Add(new Eksport.SendHelper.Params { paramName = "withdesc", paramValue = "1" });

            param.Add(new Eksport.SendHelper.Params { paramName = "use_cache", paramValue = use_cache });
            param.Add(new Eksport.SendHelper.Params { paramName = "cache_refresh", paramValue = cache_refresh });

            return DownloadFile(_fileOut, param).Zwrot;
        }

        /// <summary>
        /// Same credentials and cache fields as GetFile, but the req value is "producers" and there
        /// is no withdesc field.
        /// </summary>
        public bool GetCheck(string _fileOut)
        {
            var param = new List<Eksport.SendHelper.Params>();

            param.Add(new Eksport.SendHelper.Params { paramName = "client", paramValue = kod });
            param.Add(new Eksport.SendHelper.Params { paramName = "login", paramValue = login });
            param.Add(new Eksport.SendHelper.Params { paramName = "pass", paramValue = pwd });

            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "producers" });

            param.Add(new Eksport.SendHelper.Params { paramName = "use_cache", paramValue = use_cache });
            param.Add(new Eksport.SendHelper.Params { paramName = "cache_refresh", paramValue = cache_refresh });

            return DownloadFile(_fileOut, param).Zwrot;
        }

        /// <summary>
        /// Same request shape as GetCheck, with req set to "prices_stocks"; the result is written
        /// to _fileOut.
        /// </summary>
        public bool GetPricesStocks(string _fileOut)
        {
            var param = new List<Eksport.SendHelper.Params>();

            param.Add(new Eksport.SendHelper.Params { paramName = "client", paramValue = kod });
            param.Add(new Eksport.SendHelper.Params { paramName = "login", paramValue = login });
            param.Add(new Eksport.SendHelper.Params { paramName = "pass", paramValue = pwd });

            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "prices_stocks" });

            param.Add(new Eksport.SendHelper.Params { paramName = "use_cache", paramValue = use_cache });
            param.Add(new Eksport.SendHelper.Params { paramName = "cache_refresh", paramValue = cache_refresh });

            return DownloadFile(_fileOut, param).Zwrot;
        }

        /// <summary>
        /// The result of one gateway call: a success flag, error text, and the reply body when no
        /// output path was given.
        /// </summary>
        public class Message
        {
            /// <summary>
            /// True only when the reply had status 200 and a body, and any file write completed
            /// without an exception.
            /// </summary>
            public bool Zwrot { get; set; }
            public string ErrMsg { get; set; }

            /// <summary>
            /// Filled only when the output path is string.Empty; otherwise it stays empty and the
            /// body goes to the file.
            /// </summary>
            public string Content { get; set; }
        }

        /// <summary>
        /// Sends one POST with the given form fields and either stores the reply body in Content or
        /// writes it to _fileOut. Every failure path, thrown or not, ends with Zwrot false and an
        /// ErrMsg, so callers can rely on the returned object and need no try/catch of their own.
        /// </summary>
        public static Message DownloadFile(string _fileOut, List<Eksport.SendHelper.Params> param, bool content = false)
        {
            // The defaults describe a failed call, so any early exit leaves a consistent failure
            // result.
            var ret = new Message
            {
                Content = string.Empty,
                ErrMsg = string.Empty,
                Zwrot = false
            };

            try
            {
                // A new Http object is created per call, and cookies are kept in its memory store,
                // so no cookies carry over from one call to the next.
                Chilkat.Http http = new Chilkat.Http();
                http.UserAgent = webserwisy.UserAgent;
                // Uses the proxy settings configured for Internet Explorer on this machine.
                http.UseIEProxy = true;
                http.FollowRedirects = true;
                http.SendCookies = true;
                http.SaveCookies = true;
                http.CookieDir = "memory";
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                // The request is built only when the component unlock succeeds; otherwise the
                // fixed Polish message below is returned and nothing is sent.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    // UTF-8 is used when the form values are encoded, so non-ASCII characters in
                    // credentials or parameters are sent as UTF-8 bytes.
                    req.Charset = "UTF-8";

                    req.HttpVerb = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    // Every request type goes to the same path; the req form field, not the path,
                    // selects what the gateway returns.
                    req.Path = "/gateway.php";

                    foreach (var p in param)
                        req.AddParam(p.paramName, p.paramValue);

                    Chilkat.HttpResponse resp = null;
                    // Port 443 with the TLS flag set means the form body, credentials included,
                    // travels over HTTPS.
                    resp = http.SynchronousRequest("xml.ab.pl", 443, true, req);

                    // Success needs all three: a response object, a non-null body and status
                    // exactly 200. A 500 or 404 with a body still counts as failure.
                    if (resp != null && resp.BodyStr != null && resp.StatusCode == 200)
                    {
                        // Zwrot is set before the file write; if WriteAllText throws, the catch
                        // below resets it to false.
                        ret.Zwrot = true;
                        // The path is compared with string.Empty, so a null path takes the file
                        // branch, WriteAllText throws, and the call reports failure through the
                        // catch.
                        if (_fileOut == string.Empty)
                            ret.Content = resp.BodyStr;
                        else
                            File.WriteAllText(_fileOut, resp.BodyStr);
                    }
                    else
                    {
                        ret.Zwrot = false;
                        // The error text comes from the Http object, not from the response,
                        // because a null response has nothing to read.
                        ret.ErrMsg = http.LastErrorText;
                    }
                }
                else
                {
                    ret.Zwrot = false;
                    ret.ErrMsg = "Błąd Chillkat";
                }
            }
            catch (Exception e)
            {
                ret.ErrMsg = e.Message;
                ret.Zwrot = false;
            }

            return ret;
        }


        /// <summary>
        /// Downloads every lookup list needed to build products, and does all of it in the
        /// constructor, so an instance is complete once it exists. Any download or parse failure
        /// surfaces as an exception from the constructor.
        /// </summary>
        internal class NecessaryComponentsToBuildProduct
        {
            /// <summary>
            /// When metagroups are enabled, this list also holds the synthetic Meta_ groups added
            /// in the constructor, and root groups are re-parented under them.
            /// </summary>
            public List<objekty.online.AB.Categories.gatewayGroup> Categories { get; set; }
            public List<objekty.online.AB.Manufacturers.gatewayProducer> Manufacturers { get; set; }
            public List<objekty.online.AB.Params.gatewayParam2> Params { get; set; }
            public List<objekty.online.AB.Classes.gatewayClass> Classes { get; set; }
            public List<objekty.online.AB.Units.gatewayQnt> Units { get; set; }

            /// <summary>
            /// Set only when use_metagroups is true; otherwise it stays null.
            /// </summary>
            public List<objekty.online.AB.CategoriesMetaGroups.gatewayMetagroup> CategoriesMetagroups { get; set; }

            private string login = string.Empty;
            private string pwd = string.Empty;
            private string kod = string.Empty;
            private string use_cache = string.Empty;
            private string cache_refresh = string.Empty;
            private bool use_metagroups;

            /// <summary>
            /// The cache values get the same empty-to-"0" defaulting as in pobierz, so the two
            /// classes send matching defaults.
            /// </summary>
            public NecessaryComponentsToBuildProduct(string login, string pwd, string kod, string use_cache, string cache_refresh, bool use_metagroups)
            {
                this.login = login;
                this.pwd = pwd;
                this.kod = kod;
                this.use_cache = use_cache;
                this.cache_refresh = cache_refresh;
                this.use_metagroups = use_metagroups;

                if (string.IsNullOrEmpty(this.use_cache))
                    this.use_cache = "0";

                if (string.IsNullOrEmpty(this.cache_refresh))
                    this.cache_refresh = "0";

                // Groups are loaded before metagroups because the metagroup merge below rewrites
                // their parentid values.
                this.Categories = GetCategories();
                if (Categories.Count == 0)
                {
                    // The retry sets use_cache to "1" and then back to "0". GetCategories calls
                    // DownloadFile with notcached true, which always sends "0" for both cache
                    // fields, so this retry sends the same request again.
                    this.use_cache = "1"; //odśwież cache na serwerze
                    this.Categories = GetCategories();
                    this.use_cache = "0";
                }

                // Builds a three-level tree: a root "0", one Meta_ group per metagroup, and the
                // original groups beneath them.
                if (this.use_metagroups)
                {
                    this.CategoriesMetagroups = GetCategoriesMetaGroups();
                    if (CategoriesMetagroups.Count == 0)
                    {
                        this.use_cache = "1"; //odśwież cache na serwerze
                        this.CategoriesMetagroups = GetCategoriesMetaGroups();
                        this.use_cache = "0";
                    }

                    // Root groups are first marked "-1" so that, while the loop runs, a group
                    // still at "-1" is one that no metagroup has claimed yet.
                    this.Categories.Where(x => x.parentid == "0").ToList().ForEach(x => x.parentid = "-1");

                    foreach (var mg in this.CategoriesMetagroups)
                    {
                        // Each metagroup becomes a group with id "Meta_" plus its own id, placed
                        // directly under the root "0".
                        this.Categories.Add(new Categories.gatewayGroup() { id = $"Meta_{mg.id}", name = mg.name, parentid = "0" });

                        foreach (var g in mg.groups)
                        {
                            // Only a group still marked "-1" can be claimed, so a group listed in
                            // two metagroups stays under the first one. Example: groups 10 and 11
                            // both have parent "0", and metagroup 5 lists 10; group 10 moves under
                            // Meta_5, group 11 is left at "-1", and a child of 10 keeps parent 10.
                            var _currentCategory = this.Categories.Where(x => x.id == g.ToString() && x.parentid == "-1").FirstOrDefault();
                            if (_currentCategory != null)
                                _currentCategory.parentid = $"Meta_{mg.id}";
                        }
                    }

                    //Stwórz grupę NIEZNALEZIONO dla grup bez metagrupy
                    if (this.Categories.Where(x => x.parentid == "-1").Count() > 0)
                    {
                        // Any group no metagroup claimed, group 11 in the example above, is placed
                        // under a new Meta_0 named "Nieznaleziono". Meta_0 is added only when at
                        // least one such group exists.
                        this.Categories.Add(new Categories.gatewayGroup() { id = "Meta_0", name = "Nieznaleziono", parentid = "0" });
                        this.Categories.Where(x => x.parentid == "-1").ToList().ForEach(x => x.parentid = "Meta_0");
                    }
                }

                // Producers use the cached download, so here the use_cache "1" retry does change
                // the request the gateway receives.
                this.Manufacturers = GetManufacturers();
                if (Manufacturers.Count == 0)
                {
                    this.use_cache = "1"; //odśwież cache na serwerze
                    this.Manufacturers = GetManufacturers();
                    this.use_cache = "0";
                }

                // Same single retry as producers, also using the cached download.
                this.Params = GetParams();
                if (Params.Count == 0)
                {
                    this.use_cache = "1"; //odśwież cache na serwerze
                    this.Params = GetParams();
                    this.use_cache = "0";
                }

                // Units download with notcached true, so their retry sends the same "0" cache
                // values as the first try.
                this.Units = GetUnits();
                if (Units.Count == 0)
                {
                    this.use_cache = "1"; //odśwież cache na serwerze
                    this.Units = GetUnits();
                    this.use_cache = "0";
                }

                // Classes have no retry, so an empty reply stays as an empty list.
                this.Classes = GetClasses();
            }

            /// <summary>
            /// Each Get method follows one pattern: download the XML text, deserialize it into the
            /// matching gateway root type, return its list, and wrap any failure in a new exception
            /// carrying the original as InnerException.
            /// </summary>
            private List<Categories.gatewayGroup> GetCategories()
            {
                try
                {
                    var ser = new XmlSerializer(typeof(Categories.gateway));

                    // A failed download returns an empty string; deserializing an empty reader
                    // throws, so a network failure shows up as the wrapped exception below rather
                    // than as an empty list.
                    using (var reader = new StringReader(DownloadFile((int)FileType.Groups, true)))
                    {
                        var gateway = (Categories.gateway)ser.Deserialize(reader);
                        return gateway.groups;
                    }
                }
                catch (Exception ex)
                {
                    // Every Get method uses this same message text, so the InnerException and
                    // stack trace are the only clues to which list failed.
                    throw new Exception("Downloading category for products has failed", ex);
                }
            }

            /// <summary>
            /// Metagroups are downloaded with notcached true, like groups.
            /// </summary>
            private List<CategoriesMetaGroups.gatewayMetagroup> GetCategoriesMetaGroups()
            {
                try
                {
                    var ser = new XmlSerializer(typeof(CategoriesMetaGroups.gateway));

                    using (var reader = new StringReader(DownloadFile((int)FileType.Metagroups, true)))
                    {
                        var gateway = (CategoriesMetaGroups.gateway)ser.Deserialize(reader);
                        // ToList makes a List from the deserialized collection, matching the
                        // property type.
                        return gateway.metagroups.ToList();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Downloading category for products has failed", ex);
                }
            }

            /// <summary>
            /// Producers pass no notcached flag, so the current use_cache and cache_refresh fields
            /// are sent.
            /// </summary>
            private List<Manufacturers.gatewayProducer> GetManufacturers()
            {
                try
                {
                    var ser = new XmlSerializer(typeof(Manufacturers.gateway));

                    using (var reader = new StringReader(DownloadFile((int)FileType.Producers)))
                    {
                        var gateway = (Manufacturers.gateway)ser.Deserialize(reader);
                        return gateway.producers;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Downloading category for products has failed", ex);
                }
            }

            /// <summary>
            /// Parameters are also downloaded with the cached settings.
            /// </summary>
            private List<Params.gatewayParam2> GetParams()
            {
                try
                {
                    var ser = new XmlSerializer(typeof(Params.gateway));

                    using (var reader = new StringReader(DownloadFile((int)FileType.Params2)))
                    {
                        var gateway = (Params.gateway)ser.Deserialize(reader);
                        return gateway.params2;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Downloading category for products has failed", ex);
                }
            }

            /// <summary>
            /// Units and classes are both downloaded with notcached true.
            /// </summary>
            private List<Units.gatewayQnt> GetUnits()
            {
                try
                {
                    var ser = new XmlSerializer(typeof(Units.gateway));

                    using (var reader = new StringReader(DownloadFile((int)FileType.Qnts2, true)))
                    {
                        var gateway = (Units.gateway)ser.Deserialize(reader);
                        return gateway.qnts2;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Downloading category for products has failed", ex);
                }
            }

            private List<Classes.gatewayClass> GetClasses()
            {
                try
                {
                    var ser = new XmlSerializer(typeof(Classes.gateway));

                    using (var reader = new StringReader(DownloadFile((int)FileType.PClasses2, true)))
                    {
                        var gateway = (Classes.gateway)ser.Deserialize(reader);
                        return gateway.classes2;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Downloading category for products has failed", ex);
                }
            }

            /// <summary>
            /// Builds the credential and cache fields, adds the req value chosen by the file code,
            /// and returns the reply text, or an empty string on any failure. notcached true
            /// overrides the instance settings with "0" for both cache fields.
            /// </summary>
            private string DownloadFile(int file, bool notcached = false)
            {
                string sout = string.Empty;
                try
                {
                    var param = new List<Eksport.SendHelper.Params>();
                    param.Add(new Eksport.SendHelper.Params { paramName = "client", paramValue = kod });
                    param.Add(new Eksport.SendHelper.Params { paramName = "login", paramValue = login });
                    param.Add(new Eksport.SendHelper.Params { paramName = "pass", paramValue = pwd });

                    // With notcached true, the instance fields, including a temporary use_cache
                    // "1", are ignored.
                    if (notcached)
                    {
                        param.Add(new Eksport.SendHelper.Params { paramName = "use_cache", paramValue = "0" });
                        param.Add(new Eksport.SendHelper.Params { paramName = "cache_refresh", paramValue = "0" });
                    }
                    else
                    {
                        param.Add(new Eksport.SendHelper.Params { paramName = "use_cache", paramValue = use_cache });
                        param.Add(new Eksport.SendHelper.Params { paramName = "cache_refresh", paramValue = cache_refresh });
                    }

                    // A code that matches no case adds no req field, and the request is sent
                    // without one.
                    switch ((FileType)file)
                    {
                        case FileType.Groups:
                            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "groups" });
                            break;
                        case FileType.Producers:
                            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "producers" });
                            break;
                        case FileType.Params2:
                            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "params2" });
                            break;
                        case FileType.Qnts2:
                            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "qnts2" });
                            break;
                        case FileType.PClasses2:
                            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "pclasses2" });
                            break;
                        case FileType.Metagroups:
                            param.Add(new Eksport.SendHelper.Params { paramName = "req", paramValue = "metagroups" });
                            break;
                    }

                    // The empty path makes the static overload return the body in Content instead
                    // of writing a file; on a failed call Content is string.Empty.
                    var response = pobierz.DownloadFile(string.Empty, param, true);

                    return response.Content;
                }
                catch { }

                return sout;
            }
        }
    }

    namespace PricesStocks
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [Serializable()]
        public partial class gatewayTimestamp
        {

            /// <summary>
            /// dt is kept as raw text, while ut must be an unsigned integer or deserialization of
            /// the whole reply fails.
            /// </summary>
            private string dtField;

            private uint utField;

            /// <summary>
            /// The parameter echoes are stored as plain strings; nothing in this class parses them.
            /// </summary>
            private string params_jsonField;

            private string params_queryField;

            /// <remarks/>
            public string dt
            {
                get
                {
                    return this.dtField;
                }
                set
                {
                    this.dtField = value;
                }
            }

            /// <remarks/>
            public uint ut
            {
                get
                {
                    return this.utField;
                }
                set
                {
                    this.utField = value;
                }
            }

            /// <remarks/>
            public string params_json
            {
                get
                {
                    return this.params_jsonField;
                }
                set
                {
                    this.params_jsonField = value;
                }
            }

            /// <remarks/>
            public string params_query
            {
                get
                {
                    return this.params_queryField;
                }
                set
                {
                    this.params_queryField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [Serializable()]
        public partial class gatewayProduct
        {

            /// <summary>
            /// The product's scalar fields are read from XML attributes of the product element, and
            /// the element's own text goes into Value.
            /// </summary>
            private string abpnField;

            /// <summary>
            /// XmlSerializer parses numeric attributes culture-invariantly, so price needs a dot as
            /// the decimal separator; any unparsable value aborts the whole deserialization.
            /// </summary>
            private decimal priceField;

            /// <summary>
            /// Stock is kept as text, so non-numeric stock markers are accepted unchanged.
            /// </summary>
            private string stockField;

            /// <summary>
            /// vat must be a whole number; a fractional or empty attribute fails deserialization.
            /// </summary>
            private int vatField;

            private string vend_pnField;

            private string eanField;

            private string desc_moddtField;

            /// <summary>
            /// groupid is a ushort, so ids above 65535 or negative ids fail deserialization.
            /// </summary>
            private ushort groupidField;

            /// <summary>
            /// Holds the element's text content, parsed as an unsigned integer.
            /// </summary>
            private uint valueField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string abpn
            {
                get
                {
                    return this.abpnField;
                }
                set
                {
                    this.abpnField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public decimal price
            {
                get
                {
                    return this.priceField;
                }
                set
                {
                    this.priceField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string stock
            {
                get
                {
                    return this.stockField;
                }
                set
                {
                    this.stockField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int vat
            {
                get
                {
                    return this.vatField;
                }
                set
                {
                    this.vatField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string vend_pn
            {
                get
                {
                    return this.vend_pnField;
                }
                set
                {
                    this.vend_pnField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ean
            {
                get
                {
                    return this.eanField;
                }
                set
                {
                    this.eanField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string desc_moddt
            {
                get
                {
                    return this.desc_moddtField;
                }
                set
                {
                    this.desc_moddtField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public ushort groupid
            {
                get
                {
                    return this.groupidField;
                }
                set
                {
                    this.groupidField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlTextAttribute()]
            public uint Value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }
    }

    namespace Large
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class gatewayTimestamp
        {

            /// <remarks/>
            public string dt { get; set; }

            /// <remarks/>
            public uint ut { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class gatewayProduct
        {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("abpn")]
            public string abpn { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("dimentions")]
            public gatewayProductDimentions dimentions { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ean")]
            public string ean { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ep_id")]
            public int ep_id { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("gab_fee")]
            public int gab_fee { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("groups")]
            public gatewayProductGroups groups { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("guarantee")]
            public int guarantee { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("guarantee_files")]
            public gatewayProductGuarantee_files guarantee_files { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("guarantee_type")]
            public string guarantee_type { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("id")]
            public int id { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("images")]
            public gatewayProductImages images { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("instock")]
            public string instock { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("kgo")]
            public string kgo { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("log_promo_multip")]
            public string log_promo_multip { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("modified")]
            public string modified { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("name")]
            public string name { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("paramsvalues2")]
            public gatewayProductParamsvalues2 paramsvalues2 { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("planned_deliveries")]
            public gatewayProductPlanned_deliveries planned_deliveries { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("price")]
            public decimal price { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("producer_id")]
            public int producer_id { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("size_class")]
            public string size_class { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("vat")]
            public int vat { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("vendpn")]
            public string vendpn { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class gatewayProductDimentions
        {
            /// <summary>
            /// The backing fields hold the raw deserialized values; the public getters below
            /// replace blank values with a placeholder.
            /// </summary>
            private string _width;
            private string _height;
            private string _depth;
            private string _weight;

            /// <summary>
            /// A null, empty or whitespace-only value reads back as a single space, while any other
            /// text is returned unchanged. Example: null gives " ", "  " gives " ", and "12" gives
            /// "12". Because of this, serializing the object writes " " and never omits the
            /// element.
            /// </summary>
            public string width { get { if (string.IsNullOrWhiteSpace(this._width)) return " "; else return this._width; } set { this._width = value; } }

            /// <summary>
            /// Height follows the same rule: a blank value reads back as a single space.
            /// </summary>
            public string height { get { if (string.IsNullOrWhiteSpace(this._height)) return " "; else return this._height; } set { this._height = value; } }

            /// <summary>
            /// Depth uses the same blank-to-space substitution as width and height.
            /// </summary>
            public string depth { get { if (string.IsNullOrWhiteSpace(this._depth)) return " "; else return this._depth; } set { this._depth = value; } }

            /// <summary>
            /// Weight is text like the other dimensions, so units or decimal commas pass through
            /// untouched and only blank values are replaced.
            /// </summary>
            public string weight { get { if (string.IsNullOrWhiteSpace(this._weight)) return " "; else return this._weight; } set { this._weight = value; } }
            
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class gatewayProductGroups
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("group")]
            public gatewayProductGroupsGroup[] group { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class gatewayProductGroupsGroup
        {
            /// <remarks/>
            public string id { get; set; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class gatewayProductGuarantee_files
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("guarantee_file")]
            public string[] guarantee_file { get; set; }
        }
    }
}
