/*
 * Reads and creates shop categories through a REST connection, Shops.SellyAPI, authorized with
 * Login, Pwd and Url from Wejscie. Pobierz pages through every category with PobierzKategorie and
 * writes them into a koperta XML document in Wyjscie. The Wyslij overloads fill the lCategories
 * cache once per instance. They then either return the id of a same-named category under the
 * parent in Wejscie, or POST a new category with a slug made from the name. Exceptions become
 * ErrMsg and a false result. Unreadable pages and rejected adds also add entries to evLog.
 */
using static ixraLio.Eksport.SendHelperREST;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Categories;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCategory;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCategoryResponse;
using Newtonsoft.Json;
using ixraLio.ExtensionMethods;
using Microsoft.CSharp.RuntimeBinder;
using Category = ixraLio.Eksport.Shops.Definitions.SellyAPI.Categories.Category;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class SellyAPI : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Starts empty in the constructor and only grows; callers read it after a call to see page
        /// read failures and rejected adds.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// A public field filled only by the three-argument Wyslij, and only when it is empty.
        /// Pobierz does not touch it, and a caller can preload or clear it.
        /// </summary>
        public List<Category> lCategories = new List<Category>();

        public SellyAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool res = true;

            try
            {
                StringBuilder xmlKategorie = new StringBuilder();
                xmlKategorie.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>SellyAPI</webserwis><kategorie>");

                var categories = PobierzKategorie();
                // A null result means the shop has no categories, and the envelope is written with
                // an empty kategorie element.
                if (categories != null)
                {
                    foreach (var kategoria in categories)
                    {
                        // Same layout as the other category readers. For example, id 8 under 2
                        // named "Nowości" gives <kategoria id="8" rodzic="2" nazwa="Nowości"
                        // kolejnosc="0" poziom="0" />.
                        xmlKategorie.AppendFormat(@"<kategoria id=""{0}"" rodzic=""{1}"" nazwa=""{2}"" kolejnosc=""{3}"" poziom=""{4}"" />{5}", kategoria.category_id, kategoria.parent_id, HttpUtility.HtmlEncode(kategoria.name), 0, 0, Environment.NewLine);
                    }
                }

                xmlKategorie.Append("</kategorie></koperta>");

                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xmlKategorie.ToString());
            }
            catch (Exception ex)
            {
                res = false;
                ErrMsg = ex.Message;
            }

            return res;
        }

        /// <summary>
        /// Pages through the categories 50 at a time and stops at the first page shorter than 50.
        /// For example, 120 categories take pages 1–3, with 50, 50 and 20 items. Returns null
        /// instead of an empty list when the shop has no categories. A page that cannot be read
        /// is logged and thrown, so no partial list is returned.
        /// </summary>
        private IEnumerable<Category> PobierzKategorie()
        {
            IEnumerable<Category> result = null;

            List<Category> listaKategorii = new List<Category>();

            int page = 1;
            int pageSize = 50;

            int iLeft = 0;
            do
            {
                try
                {
                    // A new connection is created and authorized for every page, so each page
                    // costs an authorization check.
                    ixraLio.Eksport.Shops.SellyAPI conn = new Shops.SellyAPI(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                    conn.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
                    conn.ForceAuthorizationIfNecessary(this.Wejscie.Url);

                    string queryString = string.Format("categories?limit={0}&page={1}", pageSize, page);

                    var res = conn.DoRequest<Categories>(queryString, TypeREST.GET, null, "application/json");

                    // A page counts only with a 200 status and a parsed response. Anything else is
                    // thrown with the status code and the raw response body.
                    if (conn.LastStatusCode == 200 && res != null && res.data.Count() >= 0)
                    {
                        // The item count of this page decides whether another page is requested:
                        // exactly 50 items means the loop continues.
                        iLeft = res.data.Count();
                        listaKategorii.AddRange(res.data);
                        page++;
                    }
                    else
                    {
                        throw new Exception(string.Format("Kod: {0}. Opis: {1}", conn.LastStatusCode, conn.LastResponseBody));
                    }
                }
                catch (Exception ex1)
                {
                    iLeft = 0;
                    if (evLog != null)
                    {
                        // Note the swapped placeholders: {1} is the page number shown after
                        // "Paczka" and {0} is the exception message.
                        evLog.Add(new EventLogHelper() {ErrMsg = string.Format("Błąd przy pobieraniu kategorii ze sklepu. Paczka: {1}. Opis: {0}", ex1.Message, page), ShopId = this.Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Sell});
                    }
                    // The rethrow ends paging; Pobierz and Wyslij catch it and set ErrMsg.
                    throw;
                }

            }
            while (iLeft == pageSize);

            if (listaKategorii.Count > 0)
            {
                result = listaKategorii;
            }

            return result;
        }

        public bool Wyslij()
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            // The parent from Wejscie is converted to text here, but the three-argument overload
            // reads the parent from Wejscie again and not from this string.
            return Wyslij(_nazwaKategorii, _kluczObcy, this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString());
        }

        /// <summary>
        /// The _rodzic argument is not read, and ErrMsg is not cleared at the start, so it can
        /// still hold an earlier message after a successful call.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = true;

            try
            {
                ixraLio.Eksport.Shops.SellyAPI conn = new Shops.SellyAPI(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
                // Authorization runs before the cache check, even though PobierzKategorie opens
                // and authorizes its own connections.
                conn.ForceAuthorizationIfNecessary(this.Wejscie.Url);

                // Pobierz listę wszystkich kategorii:
                if (this.lCategories == null || this.lCategories.Count == 0)
                {
                    // PobierzKategorie returns null for an empty shop; an empty list is used then.
                    this.lCategories = (PobierzKategorie() ?? Enumerable.Empty<Category>()).ToList();
                }

                // If the category already exists, nothing is sent and true is returned with its id
                // in Wyjscie. The cache is not updated after an add, so the same name can be
                // posted twice from one instance.
                if (this.lCategories != null)
                {
                    // Sprawdź, czy nie ma już takiej kategorii o podanej nazwie:
                    if (this.lCategories.Where(x => x.parent_id == this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && x.name == _nazwaKategorii).Count() == 0)
                    {

                        // The slug for url_rewrite is generated from the category name; both
                        // descriptions are sent empty.
                        ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCategory.Category c = new ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCategory.Category()
                        {
                            name = _nazwaKategorii,
                            parent_id = (int)this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej,
                            description = string.Empty,
                            description2 = string.Empty,
                            visible = "sklep",
                            url_rewrite = _nazwaKategorii.GenerateSlug()
                        };


                        // result is set to false before the request, so it stays false unless the
                        // success branch below runs.
                        result = false;
                        var res = conn.DoRequest<AddCategoryResponse>("categories", TypeREST.POST, c, "application/json");

                        if (conn.LastStatusCode == 200 && res != null && res.data != null)
                        {
                            Wyjscie.Kategoria.IdKategoriiSklepowej = res.data.category_id.ToString();
                            Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                            result = true;
                        }
                        else if (conn.LastStatusCode != 200 && !string.IsNullOrWhiteSpace(conn.LastResponseBody))
                        {
                            // A body that is not valid JSON makes DeserializeObject throw, which
                            // the outer catch turns into ErrMsg.
                            ixraLio.Eksport.Shops.Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.SellyAPI.Error>(conn.LastResponseBody);
                            if (error != null)
                            {
                                this.evLog.Add(new EventLogHelper() {ErrMsg = string.Format("Błąd podczas dodawania kategorii do sklepu. Nazwa: {0}. Opis: {1}", _nazwaKategorii, error.message), ShopId = this.Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Sell});
                            }
                        }
                    }
                    else
                    {
                        // Uses the same filter that just found at least one match, so First finds
                        // a category; the cache may be older than the shop's current state.
                        Wyjscie.Kategoria.IdKategoriiSklepowej = this.lCategories.First(x => x.parent_id == this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && x.name == _nazwaKategorii).category_id.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }
    }
}
