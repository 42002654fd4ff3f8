/*
 * Mirrors a Magento 2 shop's category tree through its REST API. Pobierz fetches the tree from the
 * "categories" endpoint and flattens it depth-first into a static cache and into a "koperta" XML
 * document in Wyjscie.xmlDoc. The three-argument Wyslij creates one category with a POST. Before
 * that it makes sure the cache holds this shop's categories, picks a parent and refuses a name
 * already under that parent. lCategory and lCategorySklep are static, so every instance in the
 * process shares one cache. The other two Wyslij overloads send nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Xml;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Magento2 : IKategorie
    {
        #region  Konstruktor

        public Magento2()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        #endregion

        #region Domyślne metody


        /// <summary>
        /// Returns true only when the categories GET yields an object. A null response returns
        /// false with SendHelperREST's last status code and raw body, and any exception inside the
        /// try returns false with its message.
        /// </summary>
        public bool Pobierz()
        {
            // Authorization parameters are set before ForceAuthorizationIfNecessary, and both run
            // before the first DoRequest; they sit outside the try, so an exception here leaves
            // Pobierz instead of becoming ErrMsg.
            Shops.Magento2 conn = new Shops.Magento2(Wejscie.ConnStrCalbetro, (int)Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The cache is rebuilt from scratch on every download. It is static, so every Magento2
            // instance in the process shares and replaces the same list; lCategorySklep records
            // the shop it was loaded for.
            lCategory = new List<Kategorie>();
            lCategorySklep = Wejscie.IdUstawienia;

            bool result = false;
            ErrMsg = string.Empty;
            try
            {             
                #region pobierz kategorie
                //Pobieramy kategorie (zwraca hierarchie)
                Magento2.KategorieJson categories = conn.DoRequest<Magento2.KategorieJson>("categories", SendHelperREST.TypeREST.GET, null, false);
              
                if (categories != null)
                {
                    string _xmlKat = "<koperta><webserwis>Magento</webserwis><kategorie>";
                    if (categories != null)
                    {
                        // The root is cached with parent_id 0 whatever its own parent is, and its
                        // XML poziom is its JSON level.
                        lCategory.Add(new Kategorie() { id = categories.id, name = categories.name, parent_id = 0, level = categories.level });
                        _xmlKat = _xmlKat + string.Format("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"0\" poziom=\"{3}\" />", HttpUtility.HtmlEncode(categories.id), 0, HttpUtility.HtmlEncode(categories.name), categories.level);

                        if (categories.children_data != null && categories.children_data.Count > 0)
                        {
                            // Depth starts at 1, so the root's direct children get poziom 2 in the
                            // XML and grandchildren 3, while the cache keeps Magento's own level
                            // for each node.
                            rekurencja(categories.id, 1, categories.children_data, ref _xmlKat);
                        }
                    }

                    _xmlKat = _xmlKat + "</kategorie></koperta>";
                    Wyjscie.xmlDoc = new XmlDocument();
                    // LoadXml throws on malformed markup, and the catch reports it; by then
                    // lCategory is already filled and lCategorySklep set for this shop.
                    Wyjscie.xmlDoc.LoadXml(_xmlKat);

                    result = true;
                }
                else
                {
                    result = false;
                    ErrMsg = string.Format("Błąd:{0}. Opis:{1}", SendHelperREST.LastStatusCode.ToString(), SendHelperREST.OrginalBody);   
                }
            #endregion
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = "Wyjątek. Opis : " + ex.Message;
            }

            return result;
        }
        
        /// <summary>
        /// Reads the shop's store groups, which carry each website's root category. The list starts
        /// empty, so an exception before the request returns an empty list. ErrMsg is replaced with
        /// the status and body or the exception text, and Wyslij does not check it.
        /// </summary>
        List<Stories> GetStories(Shops.Magento2 conn)
        {
            List<Stories> xStories = new List<Stories>();

            ErrMsg = string.Empty;
            try
            {
                xStories = conn.DoRequest<List<Stories>>("store/storeGroups", SendHelperREST.TypeREST.GET, null, false);
                if (SendHelperREST.LastStatusCode == 200 && xStories != null)
                {
                    ErrMsg = string.Empty;
                }
                else
                {
                    ErrMsg = string.Format("Błąd:{0}, Opis:{1}", SendHelperREST.LastStatusCode.ToString(), SendHelperREST.OrginalBody);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Wyjątek. Opis : " + ex.Message;
            }

            return xStories;
        }
        
        /// <summary>
        /// Sends nothing: returns false with an empty ErrMsg, so callers get no error text.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool result = false;
            ErrMsg = string.Empty;
            return result;
        }

        /// <summary>
        /// On success writes the new id and its parent to Wyjscie.Kategoria and appends the
        /// category to the cache. Returns false when the name exists under the chosen parent, when
        /// Magento rejects the POST, or when anything throws.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = false;
            ErrMsg = string.Empty;

            try
            {
                // An empty cache, or one loaded for another shop, is (re)filled by Pobierz so the
                // parent and duplicate lookups below have this shop's data.
                if (lCategory.Count == 0 || !Equals(lCategorySklep, Wejscie.IdUstawienia))
                {
                    this.Pobierz();
                }

                Shops.Magento2 conn = new Shops.Magento2(Wejscie.ConnStrCalbetro, (int)Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);

                // First throws when no store group has website_id 1; the catch turns that into
                // false with the exception text, and no category is sent.
                Stories storie = this.GetStories(conn).Where((a) => { return a.website_id == 1; }).First();
                int catMain = 0;
                int catLevel = 0;

                //Pobieramy z ogólnych ustawień magento, czyli z tabeli Stories która jest dostępna w menu Stores / Configuration / Stories
                if ( string.IsNullOrEmpty(_rodzic) && storie != null)
                {
                    // With no _rodzic the category goes under website 1's root category at that
                    // root's cached level. If the root id is not in the cache, the level lookup
                    // throws and the catch reports it.
                    catMain = storie.root_category_id;
                    catLevel = lCategory.Where((a) => { return a.id == catMain; }).FirstOrDefault().level;
                }
                else                 
                {
                    // Any non-empty _rodzic lands here, but the parent is found by
                    // Wejscie.Kategoria.RodzicKategoriiName, not by _rodzic; the first cached
                    // match wins. With no match catMain and catLevel stay 0.
                    Kategorie parent = lCategory.Where((a) => { return a.name == Wejscie.Kategoria.RodzicKategoriiName; }).FirstOrDefault();
                    if (parent != null)
                    {
                        catLevel = parent.level;
                        catMain = parent.id;
                    }
                }
                
                // The duplicate check uses the same parent as the request below:
                // IdRodzicaKategoriiSklepowej when set, otherwise catMain.
                if (lCategory.Where((a) => { return a.name == _nazwaKategorii && a.parent_id == (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0 ? (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej : catMain); }).Count() == 0)
                {
                    // The level sent is the parent's own level, not one more, and the calbetroCat
                    // attribute carries _kluczObcy. Example: a parent with id 12 at level 2 gives
                    // parent_id 12, level 2; if IdRodzicaKategoriiSklepowej is 30, parent_id
                    // becomes 30 and level stays 2.
                    ResponseCategory category = new ResponseCategory()
                    {
                        category = new Category()
                        {
                            name = _nazwaKategorii,
                            parent_id = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0 ? (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej : catMain,
                            include_in_menu = true,
                            is_active = true,
                            position = 0,
                            level = catLevel,
                            custom_attributes = new List<Custom_Attributes>()
                    {
                            new Custom_Attributes()
                            {
                            attribute_code = "calbetroCat",
                            value = _kluczObcy
                      }
                    }
                        }
                    };

                    // Only status 200 counts as success; id, parent_id and level are read from
                    // Magento's response.
                    AddCategory response = conn.DoRequest<AddCategory>("categories", SendHelperREST.TypeREST.POST, category, false);
                    if (SendHelperREST.LastStatusCode == 200)
                    {                                               
                        ErrMsg = "OK";
                        Wyjscie.Kategoria.IdKategoriiSklepowej = response.id.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = response.parent_id.ToString();
                        // Caching the new category lets a later call in the same process see it as
                        // a duplicate or parent without downloading again.
                        lCategory.Add(new Kategorie() { id = response.id, name = _nazwaKategorii, parent_id = response.parent_id, level = response.level });
                        result = true;
                    }
                    else
                    {
                        // Only the message of the parsed error body goes into ErrMsg; a body that
                        // cannot be parsed throws and ends in the catch.
                        ErrorJson xRJson = JsonConvert.DeserializeObject<ErrorJson>(SendHelperREST.OrginalBody); 
                        result = false;
                        ErrMsg = string.Format("Błąd:{0}. Opis:{1}", SendHelperREST.LastStatusCode.ToString(), xRJson.message);
                    }
                }
                else
                {
                    result = false;
                    ErrMsg = "Kategoria istnieje.";
                }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = "Wyjątek. Opis : " + ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Same as the two-argument overload: no request, false, empty ErrMsg.
        /// </summary>
        public bool Wyslij()
        {
            bool result = false;
            ErrMsg = string.Empty;
            return result;
        }

        #endregion

        #region Magento2 specyficzne metody

        /// <summary>
        /// Struktura aktualnie dostępnych kategorii
        /// </summary>
        static List<Kategorie> lCategory = new List<Kategorie>();
        /// <summary>
        /// The IdUstawienia the static cache was filled for; Wyslij compares it by value through
        /// object.Equals and reloads when it differs.
        /// </summary>
        static object lCategorySklep;

        /// <summary>
        /// Rekurencyjne pobieranie kategorii
        /// </summary>
        void rekurencja(int parentCatId, int catLevel, List<KategorieJson> children, ref string categoriesXml)
        {
            // Pre-order walk: each child is cached and written before its subtree. The child's
            // parent is parentCatId from the caller, not its JSON parent_id, and its XML poziom is
            // catLevel + 1; categoriesXml is passed by ref so all levels append to one string.
            foreach (KategorieJson category in children)
            {
                lCategory.Add(new Kategorie() { id = category.id, name = category.name, parent_id = parentCatId, level = category.level });
                categoriesXml += string.Format("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"0\" poziom=\"{3}\" />" , HttpUtility.HtmlEncode(category.id), parentCatId, HttpUtility.HtmlEncode(category.name), catLevel + 1);
                if (category.children_data != null && category.children_data.Count > 0)
                {
                    rekurencja(category.id, catLevel + 1, category.children_data, ref categoriesXml);
                }
            }
        }

        /// <summary>
        /// Cache entry used for the parent and duplicate lookups in Wyslij.
        /// </summary>
        public class Kategorie
        {
            public int id { get; set; }
            public int parent_id { get; set; }
            public string name { get; set; }
            public int level { get; set; }
        }

        /// <summary>
        /// Node of the categories GET response; children_data nests the subtree, and a null or
        /// empty list ends the recursion.
        /// </summary>
        public class KategorieJson
        {
            public int id { get; set; }
            public int parent_id { get; set; }
            public string name { get; set; }
            public bool is_active { get; set; }
            public int position { get; set; }
            public int level { get; set; }
            public int product_count { get; set; }
            public List<KategorieJson> children_data { get; set; }
        }

        /// <summary>
        /// Store group record; only website_id and root_category_id are read.
        /// </summary>
        public class Stories
        {
            public int id { get; set; }
            public int website_id { get; set; }
            public int root_category_id { get; set; }
            public int default_store_id { get; set; }
            public string name { get; set; }
        }

        /// <summary>
        /// POST response; id, parent_id and level go to the output and the cache.
        /// </summary>
        public class AddCategory
        {
            public int id { get; set; }
            public int parent_id { get; set; }
            public string name { get; set; }
            public bool is_active { get; set; }
            public int position { get; set; }
            public int level { get; set; }
            public bool include_in_menu { get; set; }
            public List<Custom_Attributes> custom_attributes { get; set; }
        }

        public class Extension_Attributes
        {

        }

        public class Custom_Attributes
        {
            public string attribute_code { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// POST body: the category sits under a single category property.
        /// </summary>
        public class ResponseCategory
        {
            public Category category { get; set; }
        }

        public class Category
        {
            public int id { get; set; }
            public int parent_id { get; set; }
            public string name { get; set; }
            public bool is_active { get; set; }
            public int position { get; set; }
            public int level { get; set; }
            public string children { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
            public string path { get; set; }
            public string[] available_sort_by { get; set; }
            public bool include_in_menu { get; set; }
            public List<Custom_Attributes> custom_attributes { get; set; }
        }

        /// <summary>
        /// Body of a rejected POST; only message is read.
        /// </summary>
        public class ErrorJson
        {
            public string message { get; set; }
            public Parameters parameters { get; set; }
        }

        public class Parameters
        {
            public string fieldName { get; set; }
        }
        #endregion
    }
}
