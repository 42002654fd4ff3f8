/*
 * Downloads every product category from the MindGroup REST service through the static
 * MindGroupREST helper. It writes them as a nested "koperta" XML into Wyjscie.xmlDoc, rebuilding
 * the tree from each item's parent_id. The three Wyslij overloads return false with a fixed
 * message and make no request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.MindGroupREST;
using System.Xml;
using ixraLio.Eksport.Shops.Definitions;
using ProductCategory = ixraLio.Eksport.Shops.Definitions.MindGroupREST.ProductCategory;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class MindGroup : IKategorie
    {
        #region Konstruktor

        public MindGroup()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }        
        public string ErrMsg { get; set; }

        #endregion

        #region Default methods

        public bool Pobierz()
        {
            try
            {
                // Authorization runs inside the try, so a failure there returns false with the
                // exception text.
                MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);

                //Najpierw pobieramy wszystkie kategorie (filtrujemy je pozniej)
                List<ProductCategory.Item> items = MindGroupREST.DoCollectionRequest<ProductCategory.Collection, ProductCategory.Item>("product-category/",SendHelperREST.TypeREST.GET);                
                // An empty list counts as failure, and ErrMsg is taken from the helper.
                if (items.Count > 0)
                {
                    string _xmlKat = "<koperta><webserwis>MindGroup</webserwis><kategorie>";
                    PobierzRekurencja(ref _xmlKat, 1, 0, items);
                    _xmlKat = _xmlKat + "</kategorie></koperta>";

                    this.Wyjscie.xmlDoc = new XmlDocument();
                    this.Wyjscie.xmlDoc.LoadXml(_xmlKat); 
                    return true;
                }
                else
                {
                    ErrMsg = MindGroupREST.ErrMsg;
                    return false;
                }

            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes each item whose parent is `parent`, then its subtree, so output is in pre-order;
        /// parent 0 selects items whose parent_id is null or 0. Each call scans the whole list.
        /// Example: item 5 with no parent gives level 1, rodzic 0, followed by its child 9 with
        /// level 2, rodzic 5. Items whose parent is absent from the list are never written, and
        /// parent links must not form a loop.
        /// </summary>
        private void PobierzRekurencja(ref string _xmlKat, int level, int parent, List<ProductCategory.Item> xCategories)
        {
            foreach (var category in xCategories.Where((a) => { return (parent > 0 && a.parent_id != null && a.parent_id == parent) || (parent == 0 && (a.parent_id == null || a.parent_id == 0)); }))
            {
                if (category != null)
                {
                    string name = category.name ?? string.Empty;                 

                    // Placeholder {1} is the name and {2} the parent, so attribute order differs
                    // from argument order; only the name is HTML-encoded.
                    _xmlKat = _xmlKat + string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", category.id, HttpUtility.HtmlEncode(name), parent, level);
                    PobierzRekurencja(ref _xmlKat, level + 1, category.id, xCategories);
                }
            }
        }

        /// <summary>
        /// No request is made here or in the two overloads below.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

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

        #endregion
    }
}
