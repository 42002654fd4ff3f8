/*
 * Reads a shop's category tree from a web service and sends single categories back to it. The
 * constructor either takes a ready settings object or loads one by application and setting id, and
 * each call copies that object's credentials and options into a fresh service object from the
 * factory. PobierzXML(out) hands back the raw XML, while PobierzXML() turns it into flat Category
 * records whose Path joins ancestor names with backslashes, using rekurencja2 to walk parents. The
 * public properties describe the category to send and must be filled before WyslijKategorie or
 * WyslijNavi. A successful send writes the shop-side id and parent back into them.
 */
using ixraLio.ERP;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Kategorie;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;


namespace ixraLio.Eksport
{
    public class kategorie
    {

        /// <summary>
        /// Settings object holding credentials, URL, service type and options; set in the
        /// constructor and read by every call.
        /// </summary>
        private IGetDane oLog;
        public string ErrMsg { get; set; }
        public int storeId { get; set; }
        public int katGlownaId { get; set; }
        public string dbName { get; set; }
        public string IdKategorii { get; set; }
        public long IdRodzicaSklepowego { get; set; }
        public string NazwaKategorii { get; set; }
        public string IdKategoriiSklepowej { get; set; }
        public string RodzicKategorii { get; set; }
        public string RodzicKategoriiName { get; set; }
        public string OpisKategorii { get; set; }
        public bool NewWay { get; set; }
        public string RodzicSklepowy { get; set; }
        /// <summary>
        /// Setting id passed to the service as IdUstawienia on every call, stored even when a ready
        /// settings object is given.
        /// </summary>
        private int IdUstawienie { get; set; }

        /// <summary>
        /// Database connection string, forwarded to the service only by the send methods.
        /// </summary>
        private string ConnStrCalbetro = string.Empty;

        /// <summary>
        /// One category from the downloaded XML, flattened. Rodzic is the parent id, and a value of
        /// 0 or less is treated as a root. Pobrano is set to false when parsed.
        /// </summary>
        public class Category
        {
            public Category()
            {
                Languages = new List<LanguageCategory>();
            }
            public long Id { get; set; }
            public string Nazwa { get; set; }
            public int Rodzic { get; set; }
            public int Kolejnosc { get; set; }
            public int Poziom { get; set; }
            public bool Pobrano { get; set; }
            /// <summary>
            /// Backslash-joined names from the topmost ancestor down to this category, for example
            /// A\B\C; a root holds just its own name.
            /// </summary>
            public string Path { get; set; }=string.Empty;
            public List<LanguageCategory> Languages { get; set; }
        }
        /// <summary>
        /// Per-language texts for a category, read from languages elements whose id attribute
        /// equals the category id.
        /// </summary>
        public class LanguageCategory
        {
            public long CategoryId { get; set; }
            public string Name { get; set; }
            public string Lang { get; set; }
            public string Url { get; set; }
            public string Description { get; set; }
            public string Keywords { get; set; }
        }
        /// <summary>
        /// When log is given it is used as is and no settings are loaded. Otherwise the factory
        /// picks a settings reader for the application, which is then filled for the given setting,
        /// web service and product options.
        /// </summary>
        public kategorie(string Aplikacja, int IdUstawienia, bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty,string connStrCalbetro,ixraLio.Eksport.Interface.GetDane.IGetDane log=null)
        {
            this.ConnStrCalbetro = connStrCalbetro;
            if (log != null)
                oLog = log;
            else
            {
                oLog = ixraLio.Eksport.Interface.Fabryka.PobierzDane(Aplikacja);
                oLog.Pobierz(IdUstawienia,uWebserwis,uProdukty);
            }
            IdUstawienie = IdUstawienia;
        }
        #region pobieranie

        /// <summary>
        /// Returns true with the service's raw XML document on success. On failure doc stays null
        /// and ErrMsg holds the service's message.
        /// </summary>
        public bool PobierzXML(out XmlDocument doc)
        {
            ErrMsg = string.Empty;

            bool rezultat = true;
            doc = null;
            IKategorie oKategorie = ixraLio.Eksport.Interface.Fabryka.WybierzKategorie(oLog.Webserwis);
            oKategorie.Wejscie = new input()
            {
                CzasPostoju = oLog.CzasPostoju,
                Magazyn2 = oLog.Magazyn2,
                
                Client_id = oLog.ClientID,
                Client_secret = oLog.ClientSecret,
                Aplikacja = oLog.Aplikacja,
                Login = oLog.Login,
                Pwd = oLog.Pwd,
                Url = oLog.Url,
                MagazynId = oLog.MagazynId,
                KodAutoryzacji = oLog.KodAutoryzacji,
                TokenDate = objekty.checkPol2Web.SetTokenDate(oLog.TokenDate),
                Sandbox = oLog.Sandbox,
            };
            
            oKategorie.Wejscie.Opcje.CzyDebugMode = oLog.DebugMode;
            oKategorie.Wejscie.IdUstawienia = this.IdUstawienie;
            //jeśli pobierę dane z serwera
            if (oKategorie.Pobierz())
            {
                rezultat = true;
                doc = oKategorie.Wyjscie.xmlDoc;
            }
            else
            {
                rezultat = false;
                ErrMsg = oKategorie.ErrMsg;
            }


            return rezultat;

        }
        /// <summary>
        /// Parses the service's XML into Category records. Unlike the other overload it also passes
        /// ModRewrite. Returns an empty list, with ErrMsg saying why, when the service call fails
        /// or no category nodes are found.
        /// </summary>
        public List<Category> PobierzXML()
        {
            ErrMsg = string.Empty;

            List<Category> _category = new List<Category>();
            IKategorie oKategorie = ixraLio.Eksport.Interface.Fabryka.WybierzKategorie(oLog.Webserwis);
            oKategorie.Wejscie = new input()
            {
                CzasPostoju = oLog.CzasPostoju,
                Magazyn2 = oLog.Magazyn2,

                Client_id = oLog.ClientID,
                Client_secret = oLog.ClientSecret,
                Aplikacja = oLog.Aplikacja,
                Login = oLog.Login,
                Pwd = oLog.Pwd,
                Url = oLog.Url,
                ModRewrite = oLog.ModRewrite,
                MagazynId = oLog.MagazynId,
                KodAutoryzacji = oLog.KodAutoryzacji,
                TokenDate = objekty.checkPol2Web.SetTokenDate(oLog.TokenDate),
                Sandbox = oLog.Sandbox,
            };
            
            oKategorie.Wejscie.Opcje.CzyDebugMode = oLog.DebugMode;
            oKategorie.Wejscie.IdUstawienia = this.IdUstawienie;
            //jeśli pobierę dane z serwera
            if (oKategorie.Pobierz())
            {
                var xmlDoc = oKategorie.Wyjscie.xmlDoc;
                var nodWebserwis = xmlDoc.SelectSingleNode("/koperta/webserwis");
                try
                {
                    var nodKategorie = xmlDoc.SelectNodes("/koperta/kategorie/kategoria");
                    // The koperta layout is tried first, and the root layout is used only when it
                    // yields no nodes.
                    if (nodKategorie == null || nodKategorie.Count == 0)
                    {
                        nodKategorie = xmlDoc.SelectNodes("/root/kategoria");
                    }
                    if (nodKategorie.Count == 0)
                    {
                        ErrMsg = "Brak kategorii w pliku XML.";
                        return _category;
                    }
                    // Nodes are processed in document order, and the returned list keeps that
                    // order.
                    foreach (XmlNode nod in nodKategorie)
                    {
                        // A node throws here if its id, nazwa, rodzic or kolejnosc attribute is
                        // missing or not numeric, or if a languages element lacks any of its five
                        // child elements. The node is then skipped and its message appended to
                        // ErrMsg with no separator, and later nodes are still read.
                        try
                        {
                            Category t = new Category();
                            string path = string.Empty;
                            t.Id = long.Parse(nod.Attributes["id"].Value.ToString());
                            t.Nazwa = nod.Attributes["nazwa"].Value.ToString();
                            t.Rodzic = int.Parse(nod.Attributes["rodzic"].Value.ToString());
                            t.Kolejnosc = int.Parse(nod.Attributes["kolejnosc"].Value.ToString());
                            t.Pobrano = false;
                            int _poziom = 1;
                            // A missing poziom attribute keeps the default 1. An unparsable value
                            // gives 0, since TryParse overwrites the initial 1.
                            if (nod.Attributes["poziom"] != null)
                            {
                                int.TryParse(nod.Attributes["poziom"].Value.ToString(), out _poziom);
                            }
                            t.Poziom = _poziom;

                            // Parents are looked up only for a positive parent id that differs
                            // from the node's own id. Example: 3 "C" has parent 2 "B", whose
                            // parent is 1 "A" with parent 0. rekurencja2 collects [B, A], the loop
                            // below reads it backwards to give A\B\, and appending the node's own
                            // name gives A\B\C.
                            if (t.Rodzic > 0 && t.Id != t.Rodzic)
                            {
                                ArrayList nazwa = new ArrayList();
                                this.rekurencja2(t.Rodzic, ref nazwa, nodKategorie);
                                int iteracje = nazwa.Count > 0 ? nazwa.Count : 0;
                                // rekurencja2 adds names child first, so walking the list from its
                                // end puts the root first.
                                for (int ix = iteracje; ix > 0; ix--)
                                {
                                    path = path + (nazwa[ix - 1].ToString() + "\\");
                                }
                            }
                            path += nod.Attributes["nazwa"].Value.ToString();
                            t.Path = path;
                            // Languages are looked up only under /koperta/kategorie, so categories
                            // read from the root layout get none. The id goes into the XPath as
                            // its numeric text.
                            foreach (XmlNode laguage in xmlDoc.SelectNodes("/koperta/kategorie/languages[@id='" + t.Id + "']"))
                            {
                                t.Languages.Add(new LanguageCategory { CategoryId = t.Id, Lang = laguage["lang"].InnerText, Name = laguage["name"].InnerText, Url = laguage["url"].InnerText, Description = laguage["desc"].InnerText, Keywords = laguage["keywords"].InnerText });
                            }
                            _category.Add(t);

                        }
                        catch (Exception ex)
                        {
                            ErrMsg += ex.Message;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // An error outside a single node replaces any per-node messages, and the
                    // categories already added are still returned.
                    ErrMsg = "Błąd przy generowaniu listy kategorii: " + ex.Message;
                }
            }
            else
            {
                ErrMsg = oKategorie.ErrMsg;
            }

            return _category;

        }
        /// <summary>
        /// Walks up the parent chain by id, adding each ancestor's name. A node pointing to itself
        /// stops the walk; a longer cycle such as 1→2→1 stops once the chain holds as many names
        /// as there are categories.
        /// </summary>
        private void rekurencja2(int slave, ref ArrayList _nazwa, XmlNodeList nodKategorie)
        {
            try
            {
                // Only the first node whose id matches is used, because the break ends the scan
                // after it. A parent id that is not found adds nothing and ends the walk.
                foreach (XmlNode k in nodKategorie)
                {
                    int slave1 = 0;
                    // A non-numeric id parses to 0, which never matches, because callers pass only
                    // positive ids.
                    int.TryParse(k.Attributes["id"].Value?.ToString(), out slave1);
                    if (slave1 == slave)
                    {
                        _nazwa.Add(k.Attributes["nazwa"].Value.ToString());
                        int za = 0;
                        int.TryParse(k.Attributes["rodzic"].Value.ToString(), out za);
                        if (za > 0 && za != slave1 && _nazwa.Count < nodKategorie.Count)
                        {
                            this.rekurencja2(za, ref _nazwa, nodKategorie);
                        }
                        break;
                    }
                }
            }
            catch (StackOverflowException)
            {
            }
        }
        #endregion
        /// <summary>
        /// Sends one category with its name and foreign key. The parent comes from the
        /// RodzicKategorii, RodzicSklepowy and IdRodzicaSklepowego properties. Unlike the other
        /// overload it passes neither NewWay nor language texts. On success the shop-side category
        /// id and parent returned by the service are written to IdKategoriiSklepowej and
        /// RodzicSklepowy. On failure those properties keep their earlier values.
        /// </summary>
        public bool WyslijKategorie(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = string.Empty;
            this.ErrMsg = string.Empty;
            IKategorie oKategorie = ixraLio.Eksport.Interface.Fabryka.WybierzKategorie(oLog.Webserwis);
            oKategorie.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oKategorie.Wejscie.Aplikacja = oLog.Aplikacja;
            oKategorie.Wejscie.Login = oLog.Login;
            oKategorie.Wejscie.Pwd = oLog.Pwd;
            oKategorie.Wejscie.Url = this.oLog.Url;
            oKategorie.Wejscie.StoreId = this.storeId;
            oKategorie.Wejscie.MagazynId = oLog.MagazynId;
            oKategorie.Wejscie.ConnStrCalbetro = ConnStrCalbetro;
            oKategorie.Wejscie.CzasPostoju = oLog.CzasPostoju;
            oKategorie.Wejscie.Sandbox = oLog.Sandbox;

            oKategorie.Wejscie.Magazyn2 = oLog.Magazyn2;
            oKategorie.Wejscie.KatGlownaId = this.katGlownaId;

            oKategorie.Wejscie.Kategoria.dbName = this.dbName;
            oKategorie.Wejscie.Kategoria.IdKategorii = this.IdKategorii;
            oKategorie.Wejscie.Kategoria.IdKategoriiSklepowej = this.IdKategoriiSklepowej;
            oKategorie.Wejscie.Kategoria.NazwaKategorii = this.NazwaKategorii;
            oKategorie.Wejscie.Kategoria.RodzicKategorii = this.RodzicKategorii;
            oKategorie.Wejscie.Kategoria.RodzicKategoriiName = this.RodzicKategoriiName;
            oKategorie.Wejscie.Kategoria.RodzicSklepowy = this.RodzicSklepowy;
            oKategorie.Wejscie.Kategoria.OpisKategorii = this.OpisKategorii;
            oKategorie.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = this.IdRodzicaSklepowego;
            oKategorie.Wejscie.Kategoria.Zrodlo = oLog.Zrodlo;
            oKategorie.Wejscie.IdUstawienia = this.IdUstawienie;
            oKategorie.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oKategorie.Wejscie.TokenDate = objekty.checkPol2Web.SetTokenDate(oLog.TokenDate);
            oKategorie.Wejscie.Opcje.CzyDebugMode = oLog.DebugMode;
            bool rezultat = oKategorie.Wyslij(_nazwaKategorii, _kluczObcy);
            if (rezultat == false)
            {
                ErrMsg = oKategorie.ErrMsg;
                return rezultat;
            }
            IdKategoriiSklepowej = oKategorie.Wyjscie.Kategoria.IdKategoriiSklepowej;
            RodzicSklepowy = oKategorie.Wyjscie.Kategoria.RodzicSklepowy;
            return rezultat;
        }
        /// <summary>
        /// Works like the two-argument send, but also passes NewWay, the language texts and an
        /// explicit parent argument.
        /// </summary>
        public bool WyslijKategorie(string _nazwaKategorii, string _kluczObcy, string _rodzic, List<ixraLio.ERP.web.CategoryLangHelper> _languages=null)
        {
            ErrMsg = string.Empty;
            bool rezultat = false;
            IKategorie oKategorie = ixraLio.Eksport.Interface.Fabryka.WybierzKategorie(oLog.Webserwis);
            oKategorie.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oKategorie.Wejscie.Aplikacja = oLog.Aplikacja;
            oKategorie.Wejscie.Login = oLog.Login;
            oKategorie.Wejscie.Pwd = oLog.Pwd;
            oKategorie.Wejscie.Url = this.oLog.Url;
            oKategorie.Wejscie.StoreId = this.storeId;
            oKategorie.Wejscie.Sandbox = oLog.Sandbox;
            oKategorie.Wejscie.MagazynId = oLog.MagazynId;
            oKategorie.Wejscie.ConnStrCalbetro = this.ConnStrCalbetro;
            oKategorie.Wejscie.CzasPostoju = oLog.CzasPostoju;
            oKategorie.Wejscie.Magazyn2 = oLog.Magazyn2;
            oKategorie.Wejscie.KatGlownaId = this.katGlownaId;
            oKategorie.Wejscie.Kategoria.NewWay = NewWay;
            oKategorie.Wejscie.Kategoria.dbName = this.dbName;
            oKategorie.Wejscie.Kategoria.IdKategorii = this.IdKategorii;
            oKategorie.Wejscie.Kategoria.IdKategoriiSklepowej = this.IdKategoriiSklepowej;
            oKategorie.Wejscie.Kategoria.NazwaKategorii = this.NazwaKategorii;
            oKategorie.Wejscie.Kategoria.Languages = _languages;
            oKategorie.Wejscie.Kategoria.RodzicKategorii = this.RodzicKategorii;
            oKategorie.Wejscie.Kategoria.RodzicKategoriiName = this.RodzicKategoriiName;
            oKategorie.Wejscie.Kategoria.RodzicSklepowy = this.RodzicSklepowy;
            oKategorie.Wejscie.Kategoria.Zrodlo = oLog.Zrodlo;
            oKategorie.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = this.IdRodzicaSklepowego;
            oKategorie.Wejscie.IdUstawienia = this.IdUstawienie;
            oKategorie.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oKategorie.Wejscie.TokenDate = objekty.checkPol2Web.SetTokenDate(oLog.TokenDate);
            oKategorie.Wejscie.Opcje.CzyDebugMode = oLog.DebugMode;
            
            // NewWay chooses which parent value goes to the service. With NewWay set and
            // IdRodzicaSklepowego 15, the argument is "15" and _rodzic is ignored. Without NewWay,
            // _rodzic is passed as given.
            if (NewWay)
            {
                rezultat = oKategorie.Wyslij(_nazwaKategorii, _kluczObcy, IdRodzicaSklepowego.ToString());
            }
            else
            {
                rezultat = oKategorie.Wyslij(_nazwaKategorii, _kluczObcy, _rodzic);
            }
            
            // Properties are updated only on success; on failure they keep the values that were
            // sent.
            if (rezultat == false)
            {
                ErrMsg = oKategorie.ErrMsg;
            }
            else
            {
                IdKategoriiSklepowej = oKategorie.Wyjscie.Kategoria.IdKategoriiSklepowej;
                RodzicSklepowy = oKategorie.Wyjscie.Kategoria.RodzicSklepowy;
            }
            return rezultat;
        }
        

        /// <summary>
        /// Calls the service's Wyslij with no arguments, passing the same category properties as
        /// the sends through Wejscie. No name, key or parent argument is given, and nothing is
        /// written back to the properties afterwards.
        /// </summary>
        public bool WyslijNavi()
        {
            ErrMsg = string.Empty;
            IKategorie oKategorie = ixraLio.Eksport.Interface.Fabryka.WybierzKategorie(oLog.Webserwis);
            oKategorie.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oKategorie.Wejscie.Aplikacja = oLog.Aplikacja;
            oKategorie.Wejscie.Sandbox = oLog.Sandbox;
            oKategorie.Wejscie.Login = oLog.Login;
            oKategorie.Wejscie.Pwd = oLog.Pwd;
            oKategorie.Wejscie.Url = this.oLog.Url;
            oKategorie.Wejscie.MagazynId = oLog.MagazynId;
            oKategorie.Wejscie.ConnStrCalbetro = ConnStrCalbetro;
            oKategorie.Wejscie.CzasPostoju = oLog.CzasPostoju;
            oKategorie.Wejscie.Magazyn2 = oLog.Magazyn2;
            oKategorie.Wejscie.Kategoria.dbName = this.dbName;
            oKategorie.Wejscie.Kategoria.IdKategorii = this.IdKategorii;
            oKategorie.Wejscie.Kategoria.IdKategoriiSklepowej = this.IdKategoriiSklepowej;
            oKategorie.Wejscie.Kategoria.NazwaKategorii = this.NazwaKategorii;
            oKategorie.Wejscie.Kategoria.RodzicKategorii = this.RodzicKategorii;
            oKategorie.Wejscie.Kategoria.RodzicKategoriiName = this.RodzicKategoriiName;
            oKategorie.Wejscie.Kategoria.RodzicSklepowy = this.RodzicSklepowy;
            oKategorie.Wejscie.Kategoria.Zrodlo = oLog.Zrodlo;
            oKategorie.Wejscie.StoreId = this.storeId;
            oKategorie.Wejscie.KatGlownaId = this.katGlownaId;
            oKategorie.Wejscie.IdUstawienia = this.IdUstawienie;
            oKategorie.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oKategorie.Wejscie.TokenDate = objekty.checkPol2Web.SetTokenDate(oLog.TokenDate);
            oKategorie.Wejscie.Opcje.CzyDebugMode = oLog.DebugMode;
            bool rezultat = oKategorie.Wyslij();
            if (rezultat == false)
            {
                ErrMsg = oKategorie.ErrMsg;
            }
            return rezultat;
        }
    }
}
