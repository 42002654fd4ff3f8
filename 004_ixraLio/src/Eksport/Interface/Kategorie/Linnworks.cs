/*
 * Reads and creates Linnworks inventory categories. Both operations go through the static
 * Shops.Linnworks helpers, which are first authorised with Wejscie.Url and Wejscie.IdUstawienia.
 * Pobierz renders the list from PobierzKategorie as a flat set of kategoria elements. Wyslij looks
 * for a root-level category with the same name and creates one through Inventory/CreateCategory
 * only when none exists. It returns the category id in Wyjscie.Kategoria. Failures come back as
 * false with ErrMsg set.
 */
using bralaVik.Helpers;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Shops = ixraLio.Eksport.Shops;
using Sh6 = ixraLio.Eksport.Shops.Definitions.Linnworks;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Linnworks : IKategorie
    {
        #region IKategorie Members
        public ixraLio.Eksport.Interface.input Wejscie
        {
            get;
            set;
        }
        public ixraLio.Eksport.Interface.output Wyjscie
        {
            get;
            set;
        }
        public string ErrMsg
        {
            get;
            set;
        }
        public Linnworks()
            : base()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();
        }

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool bResult = true;
            try
            {
                StringBuilder xmlView = new StringBuilder();
                xmlView.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>Linnworks</webserwis><kategorie>");

                var catList = PobierzKategorie();

                foreach (var cat in catList)
                {
                    // The id attribute takes ProductCategoryId and rodzic takes
                    // StructureCategoryId. kolejnosc and poziom are fixed at 0 because the list is
                    // flat. The name is HTML-encoded so it cannot break the attribute, e.g. A &
                    // "B" becomes A &amp; &quot;B&quot;.
                    xmlView.AppendFormat(@"<kategoria id=""{0}"" rodzic=""{1}"" nazwa=""{2}"" kolejnosc=""0"" poziom=""0"" />{3}", cat.ProductCategoryId, cat.StructureCategoryId, HttpUtility.HtmlEncode(cat.CategoryName), Environment.NewLine);
                }
                xmlView.Append(@"</kategorie></koperta>");

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlView.ToString());
            }
            catch (Exception exc)
            {
                bResult = false;
                ErrMsg = exc.Message;
            }

            return bResult;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            // Delegates with parent 0. The three-argument overload forces the parent to 0 anyway.
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = true;
            ErrMsg = string.Empty;
            // Overrides any parent the caller set, so the lookup below only matches categories
            // whose StructureCategoryId is 0, and _rodzic is never read.
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            try
            {
                Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // Makes one GetCategories round trip. The name comparison is exact and
                // case-sensitive, and the first match wins.
                var catExists = PobierzKategorie().Where(cat => cat.StructureCategoryId == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && cat.CategoryName == _nazwaKategorii).FirstOrDefault();

                if (catExists == null)
                {
                    AddCategory request = new AddCategory();
                    request.categoryName = _nazwaKategorii;
                    // The POST carries only the category name, so the service places the new
                    // category without a parent id from this code.
                    Category xCategory = Shops.Linnworks.DoRequest<Category>("Inventory/CreateCategory", SendHelperREST.TypeREST.POST, false, request);
                    if (xCategory != null)
                    {
                        if (!xCategory.ProductCategoryId.HasValue)
                        {
                            // The create response can lack ProductCategoryId. The list is then
                            // fetched again and matched on CategoryId to fill it in. If no match
                            // is found, the null value's ToString gives an empty
                            // IdKategoriiSklepowej.
                            Category xTmpCateg = PobierzKategorie().Where(a => a.CategoryId == xCategory.CategoryId).FirstOrDefault();
                            if (xTmpCateg != null)
                                xCategory.ProductCategoryId = xTmpCateg.ProductCategoryId;
                        }
                        Wyjscie.Kategoria.IdKategoriiSklepowej = xCategory.ProductCategoryId.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                        result = true;
                    }
                    else
                    {
                        result = false;
                        ErrMsg = "Błąd podczas dodawania kategorii z Linnworks.\n" + _nazwaKategorii;
                    }
                }
                else
                {
                    // An existing match without a ProductCategoryId leaves Wyjscie.Kategoria as it
                    // was, and the method still returns true.
                    if (catExists.ProductCategoryId.HasValue)
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = catExists.ProductCategoryId.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = "0";
                    }
                }
            }
            catch (Exception exc)
            {
                ErrMsg = exc.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Authorises and then GETs Inventory/GetCategories. A null response is replaced with an
        /// empty list, so callers can filter and enumerate without a null check. Exceptions from
        /// the request go to the caller's catch block.
        /// </summary>
        private List<Category> PobierzKategorie()
        {
            Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            List<Category> xCategoryList = Shops.Linnworks.DoRequest<List<Category>>("Inventory/GetCategories", SendHelperREST.TypeREST.GET);
            if (xCategoryList == null)
                xCategoryList = new List<Category>();
            return xCategoryList;
        }
        #endregion
    }
}
