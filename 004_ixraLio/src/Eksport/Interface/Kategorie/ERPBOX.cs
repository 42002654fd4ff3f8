/*
 * Reads the category tree from the ERPBOX REST service and adds new top-level categories to it.
 * Pobierz fetches the flat list from "warehouse/category/" and, through the recursive
 * PobierzRekurencja, turns it into koperta/kategorie XML in Wyjscie.xmlDoc. Wyslij(name, key)
 * loads the same list once into the cached dt table. It refuses a name already used at the top
 * level; otherwise it posts the category and reports its new id. Each remote call first builds a
 * connection from Wejscie and authorizes it.
 */
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods.DataTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Categories;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class ERPBOX : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// Flat cache of the shop's categories (id, nazwa, rodzic), filled by PobierzKategorie on
        /// the first Wyslij and then reused; categories added later by Wyslij are not put into it.
        /// </summary>
        DataTable dt;

        public ERPBOX()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Returns true once Wyjscie.xmlDoc holds the category XML. Any exception from
        /// authorization, the request or LoadXml is caught, its message goes to ErrMsg and the
        /// result is false.
        /// </summary>
        public bool Pobierz()
        {
            try
            {
                Shops.ERPBOX erpConn = new Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // The reply is the whole category list; the code treats the last element of each
                // entry's parentIds as its direct parent.
                Categories xproducts = erpConn.DoRequest<Categories>("warehouse/category/", SendHelperREST.TypeREST.GET, null, null, false);

                string _xmlKat = "<koperta><webserwis>ERPBOX API</webserwis><kategorie>";
                if (xproducts != null)
                {
                    if (xproducts.categories != null)
                    {
                        //pobieranie rekurencyjne
                        PobierzRekurencja(ref _xmlKat, 1, 0, xproducts.categories.ToList());

                        _xmlKat += "</kategorie></koperta>";
                    }
                }

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(_xmlKat);

                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Appends one kategoria element per direct child of parent, with poziom set to level, then
        /// recurses into it. Parent 0 selects entries with an empty parentIds; otherwise a child is
        /// an entry whose last parentIds element equals parent. The list passed down holds only
        /// entries whose parentIds contains the child's id. Example: 5 with [], 7 with [5] and 9
        /// with [5,7] give 5 at level 1 with parent 0, 7 at level 2 with parent 5, and 9 at level 3
        /// with parent 7.
        /// </summary>
        private void PobierzRekurencja(ref string _xmlKat, int level, int parent, List<Category> xCategories)
        {
            List<Category> _categoryChildren = null;

            if (parent == 0)
            {
                _categoryChildren = xCategories.Where(a => a.parentIds.Length == 0).ToList();
            }
            else
            {
                _categoryChildren = xCategories.Where(a => a.parentIds.LastOrDefault() == parent).ToList();

            }

            foreach (var _child in _categoryChildren)
            {
                int symbol = _child.id;
                // The name is written HTML-encoded, so quotes, < and & in it keep the attribute
                // well-formed for LoadXml.
                string name = _child.name;

                //kategoria
                _xmlKat += string.Format(@"<kategoria id=""{0}"" rodzic=""{2}"" nazwa=""{1}"" kolejnosc=""0"" poziom=""{3}"" />", new object[] { _child.id.ToString(), HttpUtility.HtmlEncode(name), parent, level });

                List<Category> subcat = xCategories.Where(category => category.parentIds.Contains(symbol)).ToList();
                if (subcat != null && subcat.Count > 0)
                {
                    PobierzRekurencja(ref _xmlKat, level + 1, symbol, subcat);
                }
            }
        }

        /// <summary>
        /// Same walk as the XML overload, but writes one dt row per category, with its direct
        /// parent id in rodzic (0 for top level); dt must already have its columns from
        /// PobierzKategorie.
        /// </summary>
        private void PobierzRekurencja(int parent, List<Category> xCategories)
        {
            List<Category> _categoryChildren = null;

            if (parent == 0)
            {
                _categoryChildren = xCategories.Where(a => a.parentIds.Length == 0).ToList();
            }
            else
            {
                _categoryChildren = xCategories.Where(a => a.parentIds.LastOrDefault() == parent).ToList();

            }

            foreach (var _child in _categoryChildren)
            {
                int symbol = _child.id;
                string name = _child.name;

                DataRow dr = dt.NewRow();
                dr["id"] = symbol;
                dr["nazwa"] = name;
                dr["rodzic"] = parent;

                dt.Rows.Add(dr);

                List<Category> subcat = xCategories.Where(category => category.parentIds.Contains(symbol)).ToList();
                if (subcat != null && subcat.Count > 0)
                {
                    PobierzRekurencja(symbol, subcat);
                }
            }
        }

        /// <summary>
        /// On success Wyjscie.Kategoria.IdKategoriiSklepowej holds the new id. A duplicate name, or
        /// a reply without the new entry, gives false with ErrMsg set. Authorization runs before
        /// the cache check, and exceptions are not caught here.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            Shops.ERPBOX erpConn = new Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            // If building the cache fails, PobierzKategorie leaves dt null and ErrMsg set, so this
            // call returns false and the next call tries again.
            if (dt == null)
            {
                //pobieranie zbiorcze
                PobierzKategorie(erpConn);
                if (dt == null) return false;
            }

            bool _result = false;
            ErrMsg = string.Empty;
            objekty.webserwis webserwis = new objekty.webserwis();

            // The name is escaped for LIKE, so wildcard characters in it match literally; only
            // rows with rodzic 0 count as duplicates.
            bool isNew = true;
            //szukanie czy nie ma
            foreach (DataRow dr in dt.Select(string.Format(@"nazwa LIKE '{0}' AND rodzic = 0", _nazwaKategorii.EscapeLikeValue()), string.Empty))
            {
                isNew = false;

                _result = false;
                ErrMsg = string.Format("Kategoria o takiej nazwie:{0} już istnieje.", _nazwaKategorii);
            }

            if (isNew)
            {
                //dodaj
                int newId = 0;
                // Id 0 is sent; the id the service assigns is read back from the reply.
                Category xCategory = new Category();
                xCategory.id = newId;
                xCategory.name = _nazwaKategorii;

                var result = erpConn.DoRequest<Categories>("warehouse/category/", SendHelperREST.TypeREST.POST, xCategory, null, false);
                // The reply lists all categories; the new one is the top-level entry with this name.
                Category nowa = result?.categories?.FirstOrDefault(c => c.name == _nazwaKategorii && c.parentIds.Length == 0);
                if (nowa != null)
                {
                    //zwracanie wyniku

                    Wyjscie.Kategoria.IdKategoriiSklepowej = nowa.id.ToString();

                    _result = true;
                }
                else
                {
                    ErrMsg = "Opis: " + erpConn.ErrMsg;
                    _result = false;
                }


            }

            return _result;
        }

        /// <summary>
        /// Creates dt with string columns, so integer ids are stored as text, and fills it from one
        /// GET. An exception during the walk resets dt to null and sets ErrMsg.
        /// </summary>
        private void PobierzKategorie(Shops.ERPBOX erpConn)
        {
            dt = new DataTable("kategorie");

            DataColumn dc = new DataColumn("id", typeof(string));
            dt.Columns.Add(dc);

            dc = new DataColumn("nazwa", typeof(string));
            dt.Columns.Add(dc);

            dc = new DataColumn("rodzic", typeof(string));
            dt.Columns.Add(dc);

            objekty.webserwis webserwis = new objekty.webserwis();

            Categories catList = erpConn.DoRequest<Categories>("warehouse/category/", SendHelperREST.TypeREST.GET, null, null, false);

            try
            {
                if (catList.categories != null)
                {
                    PobierzRekurencja(0, catList.categories.ToList());
                }

            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd: " + ex.Message;
                dt = null;
                return;
            }

            dt.AcceptChanges();
        }

        /// <summary>
        /// Adding under a parent is not supported for ERPBOX; the call only sets ErrMsg and returns
        /// false.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
    }
}
