/*
 * Reads and writes the shop's category tree through BaseLinkerConnector. Pobierz fetches every
 * category through PobierzKategorie and renders them into a <cat> XML document in Wyjscie.xmlDoc.
 * The name-based Wyslij adds a category under Wejscie.Kategoria.IdRodzicaKategoriiSklepowej only
 * when no sibling of that name exists, then records the new id and parent in Wyjscie.Kategoria.
 * Connector failures surface as exceptions from PobierzKategorie, which both public methods catch
 * and turn into ErrMsg with a false result.
 */
using GetCategoriesResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetCategories;
using GetCategoriesRequest = ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetCategories;
using AddCategoryRequest = ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add.AddCategory;
using AddCategoryResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddCategory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

using bralaVik.Helpers.New;
using ixraLio.objekty.ShopEngines.BaseLinker;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class BaseLinker : BaseLinkerConnectableWithInput, IKategorie
    {
        private output _wyjscie;
        private string _errMsg;
        public output Wyjscie { get => _wyjscie; set => _wyjscie = value; }
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }

        public BaseLinker()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            // Cleared first so a message left from an earlier call is not read after a successful
            // run.
            ErrMsg = String.Empty;

            bool _return = true;
            try
            {
                var buildXML = new StringBuilder();
                buildXML.Append("<cat>");

                IEnumerable<GetCategoriesResponse.Category> categories = PobierzKategorie();
                foreach (GetCategoriesResponse.Category cat in categories)
                {
                    // Placeholder {0} is used twice, so cat_id and shop_cat_id both carry
                    // category_id, and stock_id is fixed at 1. The name is HTML-encoded so that
                    // characters like & or < do not break LoadXml. For example, category 5 under 2
                    // named A&B gives <c cat_id="5" parent_id="2" shop_cat_id="5" stock_id="1">
                    // with <n>A&amp;B</n>.
                    buildXML.AppendFormat("<c cat_id=\"{0}\" parent_id=\"{1}\" shop_cat_id=\"{0}\" stock_id=\"1\">{3}<n>{2}</n>{3}</c>", cat.category_id, cat.parent_id, System.Web.HttpUtility.HtmlEncode(cat.name), System.Environment.NewLine);
                }

                buildXML.Append("</cat>");

                Wyjscie.xmlDoc = new XmlDocument();
                // The document is assigned before parsing, so if LoadXml throws, Wyjscie.xmlDoc is
                // left as an empty XmlDocument and the catch reports the error.
                Wyjscie.xmlDoc.LoadXml(buildXML.ToString());
            }
            catch (Exception ex)
            {
                _return = false;
                ErrMsg = ex.Message;
            }

            return _return;
        }

        public bool Wyslij()
        {
            this.ErrMsg = "Eksport kategorii do Woocommerce w postaci CSV lub XML nie jest dostępny. Z uwagi na fakt, że plugin JSON REST API WP Import jest rozwiązaniem płatnym.";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            // Resets the parent to 0 before delegating, so this overload adds the category at the
            // top level whatever parent was set before.
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool _zwrot = true;
            ErrMsg = String.Empty;
            try
            {
                // Fetches the full category list on every call and checks for an exact,
                // case-sensitive name match under the same parent. If a match exists, nothing is
                // sent, the method returns true, and Wyjscie.Kategoria keeps its previous values.
                if (PobierzKategorie().Where(cat => cat.parent_id == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && cat.name == _nazwaKategorii).Count() == 0)
                {
                    AddCategoryResponse _kategoria = BaseLinkerConnector.SendRequest<AddCategoryResponse>(
                        new AddCategoryRequest
                        {
                            parent_id = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej,
                            name = _nazwaKategorii
                        });

                    // A null response is how the connector signals failure; its ErrorMsg is
                    // appended to explain it.
                    if (_kategoria == null)
                    {
                        _zwrot = false;
                        ErrMsg = "Błąd podczas wysyłania kategorii do BaseLinkera:" + BaseLinkerConnector.ErrorMsg;
                    }
                    else
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = _kategoria.category_id.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();

                        _zwrot = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                _zwrot = false;
            }

            return _zwrot;
        }

        private IEnumerable<GetCategoriesResponse.Category> PobierzKategorie()
        {
            IEnumerable<GetCategoriesResponse.Category> _return = null;

            // Throws instead of returning null, so Pobierz and Wyslij handle fetch failures in
            // their own catch blocks.
            GetCategoriesResponse catResult = BaseLinkerConnector.SendRequest<GetCategoriesResponse>(new GetCategoriesRequest());
            if (catResult == null)
            {
                throw new Exception("Błąd pobierania kategorii z BaseLinkera:" + BaseLinkerConnector.ErrorMsg);
            }

            _return = catResult.categories;

            return _return;
        }
    }
}
