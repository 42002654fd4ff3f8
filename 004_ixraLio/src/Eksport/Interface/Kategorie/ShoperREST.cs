/*
 * Reads a shop's categories through a Shops.ShoperREST connection, then either renders them as a
 * nested XML envelope or finds or creates one category by name. Each public call opens its own
 * connection from Wejscie, sets the login and password, and forces authorization. Two GETs are
 * combined: the flat "categories" list gives names through per-language translations, and
 * "categories-tree" gives the nesting. A depth-first walk over the tree joins the two by id.
 * Pobierz writes that walk as XML with levels, while the Wyslij overloads load it once into dt and
 * search there before POSTing a new category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Categories;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.CategoriesTree;
using ixraLio.ExtensionMethods.DataTable;
using ixraLio.objekty;

namespace ixraLio.Eksport.Interface.Kategorie
{

    class ShoperREST : IKategorie
    {

        /// <summary>
        /// Lookup cache with string columns id, nazwa and rodzic. It stays null until a load
        /// succeeds and is set back to null when the walk throws.
        /// </summary>
        DataTable dt;
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public ShoperREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The walk takes ids and nesting from the tree and names from this flat list, so both
            // results are needed.
            List<Category> xCategories = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Categories.List, Category>("categories", SendHelperREST.TypeREST.GET, null, false, 4);
            List<Child> xCategoriesTree = conn.DoRequest<List<Child>>("categories-tree", SendHelperREST.TypeREST.GET, null, false);

            // A null or empty result from either request is reported with the last requested URL
            // and the connection's error text.
            if (xCategories != null && xCategoriesTree != null && xCategories.Count > 0 && xCategoriesTree.Count > 0)
            {
                // Tworzenie koperty
                String xmlKat = "<koperta><webserwis>ShoperREST API</webserwis><kategorie>";

                // XML
                PobierzRekurencja(ref xmlKat, 1,0, xCategoriesTree, xCategories);

                xmlKat += "</kategorie></koperta>";

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlKat);
                return true;

            }
            else
            {
                ErrMsg = $"Url:*{Eksport.SendHelperREST.LastUrl}*.Błąd przy pobieraniu kategorii: {conn.ErrMsg}";
                return false;
            }
        }

        /// <summary>
        /// Picks a display name: the pl_PL translation when there is one, otherwise the first
        /// dictionary entry, whose order Dictionary does not guarantee. An empty dictionary gives
        /// an empty string, and a null one gives a fixed marker text.
        /// </summary>
        private string GetName(Dictionary<string, Translations> dict)
        {
            string _xRetname = string.Empty;
            if(dict != null)
            {
                Translations _tim = null;
                if (dict != null && dict.TryGetValue("pl_PL", out _tim))
                {
                    _xRetname = _tim.name;
                }
                else
                {
                    // On an empty dictionary, FirstOrDefault returns a default pair whose Value is
                    // null, and the check below turns that into an empty name.
                    var kv = dict.FirstOrDefault();

                    if (kv.Value != null)
                    {
                        _xRetname = kv.Value.name;
                    }
                }
            }
            else
            {
                _xRetname = "--- !!! Awaria shopera !!!---";
            }

           
            return _xRetname;
        }

        /// <summary>
        /// Appends one kategoria element per tree node, depth first, so each category is followed
        /// directly by its subtree. Top-level nodes are visited with level 1 and parent 0. Example:
        /// node 5 with child 9 writes id 5, rodzic 0, poziom 1, then id 9, rodzic 5, poziom 2. The
        /// string is passed by ref because each += builds a new string that the caller must see.
        /// </summary>
        private void PobierzRekurencja(ref string _xmlKat, int level, int parent, List<Child> xCategoriesTree, List<Category> xCategories)
        {
            using (var enumerator = xCategoriesTree.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var categoryTree = enumerator.Current;


                    // This is a linear search of the flat list for every tree node.
                    var xCategory = xCategories.Where(category => category.category_id == categoryTree.id).FirstOrDefault();
                    // A tree node with no match in the flat list is left out, together with its
                    // whole subtree.
                    if (xCategory != null)
                    {
                        string _name = GetName(xCategory.translations);

                        _xmlKat += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", categoryTree.id, HttpUtility.HtmlEncode(_name), parent,level);

                        

                        if (categoryTree.children.Count > 0)
                        {
                            PobierzRekurencja(ref _xmlKat,level+1, categoryTree.id, categoryTree.children, xCategories);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as the XML overload, but it fills dt rows instead. The level is not stored,
        /// only the parent id, which is 0 for top-level categories.
        /// </summary>
        private void PobierzRekurencja(int parent, List<Child> xCategoriesTree, List<Category> xCategories)
        {
            using (var enumerator = xCategoriesTree.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var categoryTree = enumerator.Current;


                    var xCategory = xCategories.Where(category => category.category_id == categoryTree.id).FirstOrDefault();
                    if (xCategory != null)
                    {
                        string _name = GetName(xCategory.translations);

                        DataRow dr = dt.NewRow();
                        dr["id"] = categoryTree.id;
                        dr["nazwa"] = _name;
                        dr["rodzic"] = parent;
                        dt.Rows.Add(dr);


                        if (categoryTree.children.Count > 0)
                        {
                            PobierzRekurencja(categoryTree.id, categoryTree.children, xCategories);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Unlike the three-argument overload, finding a top-level category with this name counts
        /// as failure. ErrMsg then says it already exists, and nothing is sent or written to
        /// Wyjscie. Otherwise a new top-level category is POSTed.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            if (dt == null)
            {
                PobierzKategorie();
                // The load error stays in ErrMsg because this return comes before ErrMsg is
                // cleared below.
                if (dt == null) return false;
            }

            Boolean _wynik = false;
            ErrMsg = string.Empty;

            webserwis Webserwis = new webserwis();
            bool _czyDodac = true;

            foreach (DataRow row in dt.Select($"nazwa LIKE '{_nazwaKategorii.EscapeLikeValue()}' AND rodzic = 0", string.Empty))
            {
                _czyDodac = false;
                _wynik = false;
                ErrMsg = $"Kategoria o takiej nazwie:{_nazwaKategorii} już istnieje.";
            }

            if (_czyDodac == true)
            {
                int parent_id = 0;

                // The name is sent only as the pl_PL translation, as active, with parent 0.
                var categoryData = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Category
                {
                    translations = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Translations
                    {
                        pl_PL = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Pl_PL
                        {
                            active = true,
                            name = _nazwaKategorii
                        }
                    },
                    parent_id = parent_id
                };

                // The reply is read as the new category id, and any value not above 0 counts as
                // failure.
                var response = conn.DoRequest<int>("categories", SendHelperREST.TypeREST.POST, categoryData, false);

                if (response > 0 )
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = response.ToString();
                    _wynik = true;
                }
                else
                {
                    ErrMsg = "Opis: " + conn.ErrMsg;
                    _wynik = false;
                }
            }

            return _wynik;
        }


        /// <summary>
        /// Searches under the input's parent id, or among top-level categories when that id is not
        /// positive. A match returns the last matching row without sending anything. Only when
        /// nothing matches is a category POSTed under that parent, and then the new id and the
        /// parent are written to Wyjscie.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            if (dt == null)
            {
                PobierzKategorie();
                if (dt == null) return false;
            }

            Boolean _wynik = false;
            ErrMsg = string.Empty;

            webserwis Webserwis = new webserwis();
            bool _czyDodac = true;

            string _criteria = string.Empty;

            if (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
            {
                // The filter compares the text column rodzic with the quoted parent id. DataTable
                // string comparisons ignore case by default, so names that differ only in case
                // count as the same.
                _criteria = $"nazwa LIKE '{_nazwaKategorii.EscapeLikeValue()}' AND rodzic = '{Wejscie.Kategoria.IdRodzicaKategoriiSklepowej}'";
            }
            else
            {
                _criteria = $"nazwa LIKE '{_nazwaKategorii.EscapeLikeValue()}' AND rodzic = '0'";
            }

            foreach (DataRow row in dt.Select(_criteria, string.Empty))
            {
                _czyDodac = false;
                _wynik = true;
                Wyjscie.Kategoria.IdKategoriiSklepowej = row.Field<string>("id");
                Wyjscie.Kategoria.RodzicSklepowy = row.Field<string>("rodzic");
            }

            if (_czyDodac == true)
            {
                long parent_id = 0;

                if (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
                {
                    // This parent id is held as long and narrowed to int for the request below.
                    parent_id = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej;
                }

                var categoryData = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Category
                {
                    translations = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Translations
                    {
                        pl_PL = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Categories.Pl_PL
                        {
                            active = true,
                            name = _nazwaKategorii
                        }
                    },
                    parent_id = (int)parent_id
                };

                var response = conn.DoRequest<int>("categories", SendHelperREST.TypeREST.POST, categoryData, false);

                if (response > 0)
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = response.ToString();
                    Wyjscie.Kategoria.RodzicSklepowy = parent_id.ToString();
                    _wynik = true;
                }
                else
                {
                    ErrMsg = "Opis: " + conn.ErrMsg;
                    _wynik = false;
                }
            }

            return _wynik;
        }

        public bool Wyslij()
        {
            // Always fails and puts a not-implemented message in ErrMsg.
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        /// <summary>
        /// Each fetch opens its own connection; a null list or tree makes the walk throw, and that
        /// error is stored in ErrMsg and no table is kept, so the next call fetches again.
        /// </summary>
        private  void PobierzKategorie()
        {
            Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The table is assigned before the requests are made, so it is the catch below that
            // discards it after a failed walk.
            dt = new DataTable("kategorie");

            DataColumn XMLku = new DataColumn("id", typeof(string));
            dt.Columns.Add(XMLku);

            XMLku = new DataColumn("nazwa", typeof(string));
            dt.Columns.Add(XMLku);

            XMLku = new DataColumn("rodzic", typeof(string));
            dt.Columns.Add(XMLku);

            webserwis Webserwis = new webserwis();

            List<Category> xCategories = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Categories.List, Category>("categories", SendHelperREST.TypeREST.GET, null, false, 4);
            List<Child> xCategoriesTree = conn.DoRequest<List<Child>>("categories-tree", SendHelperREST.TypeREST.GET, null, false);

            try
            {
                // Top-level tree nodes get parent 0, which is the value the lookups filter on when
                // no parent is given.
                PobierzRekurencja(0, xCategoriesTree, xCategories);

            }
            catch (Exception ex)
            {

                ErrMsg = "Błąd: " + ex.Message;
                dt = null;
                return;
            }

            dt.AcceptChanges();
        }
    }
}
