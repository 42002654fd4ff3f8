/*
 * Reads a shop's category list through the static Shops.ShopWareREST client, then either renders
 * it as an XML envelope or finds or creates one category by name under a parent. Every public call
 * first sets the login and password on that shared client and forces authorization against
 * Wejscie.Url. Pobierz sends one GET of "categories" and turns each record into a kategoria
 * element, with a level found by walking parent links. The lookup overloads of Wyslij load the
 * same list once into dt, search it by name and parent, and POST a new category only when no row
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Categories;
using ixraLio.ExtensionMethods.DataTable;
using ixraLio.objekty;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class ShopWareREST : IKategorie
    {
        /// <summary>
        /// Cache of the shop's categories, with string columns id, nazwa and rodzic. It is built on
        /// the first lookup and reused for as long as this object lives.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Id of the last category whose parent id is null or zero, set while dt is built. Lookups
        /// made without a parent search under this id.
        /// </summary>
        int rootCategory;

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public ShopWareREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<Datum> xCategories = Shops.ShopWareREST.DoCollectionRequest<Collection, Datum>("categories", SendHelperREST.TypeREST.GET, null);

            // An empty list counts as failure, and the shared client's error text is copied to
            // ErrMsg.
            if (xCategories.Count > 0)
            {
                // Tworzenie koperty
                String xmlKat = "<koperta><webserwis>ShopWareREST API</webserwis><kategorie>";

                foreach (Datum xCategory in xCategories)
                {
                    
                    // A missing parent id is written as 0. Only the name is HTML-encoded, so
                    // quotes and ampersands in it cannot break the attribute.
                    xmlKat += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", xCategory.id, HttpUtility.HtmlEncode(xCategory.name), xCategory.parentId.GetValueOrDefault(), PoziomRekurencja(xCategories, xCategory.parentId.GetValueOrDefault(), 1));

                }
                xmlKat += "</kategorie></koperta>";

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlKat);

                return true;
            }
            else
            {
                ErrMsg = Shops.ShopWareREST.ErrMsg;
                return false;
            }

        }

        /// <summary>
        /// Returns 1 plus the number of ancestors found in the list, following parentId upward.
        /// Example: root R (id 3, no parent) and child C (id 7, parent 3). For C the call starts
        /// with parent 3 and level 1, finds R, recurses with parent 0 and level 2, and returns 2.
        /// For R it returns 1 at once. A parent id absent from the list ends the walk at the
        /// current level.
        /// </summary>
        private int PoziomRekurencja( List<Datum> xCategories, int parent_id, int poziom)
        {
            if (parent_id > 0)
            {
                var tree = xCategories.Where(a => a.id == parent_id).FirstOrDefault();

                if (tree != null)
                {
                    return PoziomRekurencja(xCategories, tree.parentId.GetValueOrDefault(), poziom + 1);
                }
                else
                {
                    return poziom;
                }
            }
            else
            {
                return poziom;
            }
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            // Resetting the input's parent id to 0 makes the other overload search and create
            // under rootCategory. The change stays in Wejscie after the call.
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(_nazwaKategorii, _kluczObcy,  string.Empty);
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The table, and with it rootCategory, is loaded only once per object. Later calls
            // search that same snapshot.
            if (dt == null)
            {
                PobierzKategorie();
            }

            Boolean _wynik = false;
            ErrMsg = string.Empty;

            webserwis Webserwis = new webserwis();
            bool _czyDodac = true;

            string _criteria = string.Empty;

            // With a positive parent id from the input, the search covers that parent's children,
            // otherwise the children of rootCategory. Example: rootCategory 3 and name "Buty" give
            // nazwa LIKE 'Buty' AND rodzic = '3'.
            if (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
            {
                _criteria = string.Format("nazwa LIKE '{0}' AND rodzic = '{1}'", _nazwaKategorii.EscapeLikeValue(), Wejscie.Kategoria.IdRodzicaKategoriiSklepowej);
            }
            else
            {
                _criteria = string.Format("nazwa LIKE '{0}' AND rodzic = '{1}'", _nazwaKategorii.EscapeLikeValue(), rootCategory);
            }
            
            // If several rows match, the id and parent of the last one end up in Wyjscie. Any
            // match counts as success and skips the POST.
            foreach (DataRow row in dt.Select(_criteria, string.Empty))
            {
                _czyDodac = false;
                _wynik = true;
                Wyjscie.Kategoria.IdKategoriiSklepowej = row.Field<string>("id");
                Wyjscie.Kategoria.RodzicSklepowy = row.Field<string>("rodzic");
            }

            if (_czyDodac == true)
            {
                int parent_id = rootCategory;

                if (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
                {
                    parent_id = (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej;
                }

                var categoryData = new Datum
                {
                    parentId = parent_id,

                    active = true,
                    name = _nazwaKategorii
                };

                var response = Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>("categories", SendHelperREST.TypeREST.POST, categoryData);

                // Success needs a reply with data and success set. The new id then goes to
                // Wyjscie, and the parent used is echoed as RodzicSklepowy.
                if (response != null && response.data != null && response.success )
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = response.data.id.ToString();
                    Wyjscie.Kategoria.RodzicSklepowy = parent_id.ToString();
                    _wynik = true;
                }
                else
                {
                    ErrMsg = "Opis: " + Shops.ShopWareREST.ErrMsg;
                    _wynik = false;
                }
            }

            return _wynik;
        }


        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        private void PobierzKategorie()
        {
            dt = new DataTable("kategorie");

            DataColumn XMLku = new DataColumn("id", typeof(string));
            dt.Columns.Add(XMLku);

            XMLku = new DataColumn("nazwa", typeof(string));
            dt.Columns.Add(XMLku);

            XMLku = new DataColumn("rodzic", typeof(string));
            dt.Columns.Add(XMLku);

            webserwis Webserwis = new webserwis();

            List<Datum> xCategories = Shops.ShopWareREST.DoCollectionRequest<Collection, Datum>("categories", SendHelperREST.TypeREST.GET, null);

            try
            {
                foreach (Datum xCategory in xCategories)
                {
                    // A null parent and a zero parent both mark a top-level category, and each one
                    // found overwrites rootCategory.
                    if (xCategory.parentId == null || (xCategory.parentId.HasValue && xCategory.parentId.Value == 0))
                    {
                        rootCategory = xCategory.id.GetValueOrDefault();
                    }

                    DataRow dr = dt.NewRow();
                    dr["id"] = xCategory.id;
                    dr["nazwa"] = (xCategory.name ?? string.Empty);
                    dr["rodzic"] = xCategory.parentId.GetValueOrDefault();
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {

                // An exception stops the loop, but the rows added so far stay in dt. Since dt is
                // no longer null, it is not loaded again.
                ErrMsg = "Błąd: " + ex.Message;
            }

            dt.AcceptChanges();

        }
    }
}
