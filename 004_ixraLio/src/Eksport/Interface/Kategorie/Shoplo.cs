/*
 * Reads and creates shop categories through the Shoplo REST API for the category export interface.
 * Pobierz fetches every category through PobierzKategorie and turns the list into an XML document
 * stored on the output object. The two-argument Wyslij posts a new top-level category unless one
 * with the same name already exists. Failures are reported by returning false with the reason in
 * ErrMsg rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IKategorie
    {
        private output wyjscie;
        private string errMsg;
        public output Wyjscie { get { return wyjscie; } set { wyjscie = value; } }
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }

        public Shoplo()
            : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            ErrMsg = String.Empty;
            bool blad = true;
            try
            {
                StringBuilder xml = new StringBuilder();
                xml.Append("<results>");
                // Each category becomes one empty array element. For example, id 5 under parent 0
                // named A&B at position 2 yields <array id="5" parentId="0" name="A&amp;B"
                // order="2"></array>, because HtmlEncode escapes ampersands, quotes and angle
                // brackets so that LoadXml accepts the text.
                foreach (objekty.ShopEngines.Shoplo.Responses.Category cat in PobierzKategorie())
                {
                    xml.AppendFormat("<array id=\"{0}\" parentId=\"{1}\" name=\"{2}\" order=\"{3}\"></array>{4}",
                        cat.id, cat.parent, System.Web.HttpUtility.HtmlEncode(cat.name), cat.pos, Environment.NewLine);
                }
                xml.Append("</results>");
                // The previous document is replaced only after the whole string has been built. If
                // LoadXml throws, the output holds an empty document and the method returns false.
                wyjscie.xmlDoc = new XmlDocument();
                wyjscie.xmlDoc.LoadXml(xml.ToString());
            }
            catch (Exception ex)
            {
                blad = false;
                ErrMsg = ex.Message;
            }
            return blad;
        }

        public bool Wyslij()
        {
            ErrMsg = "Wrong paramiters for sending";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            String _nazwaKategorii = nazwaKategorii;
            bool blad = true;
            ErrMsg = String.Empty;
            try
            {
                // Only top-level categories (parent 0) are compared, by exact case-sensitive name,
                // so an existing match makes the method return true without sending anything.
                if (PobierzKategorie().Where(cat => cat.parent == 0 && cat.name == _nazwaKategorii).Count() == 0)
                {
                    objekty.ShopEngines.Shoplo.Sendables.Category cat = new objekty.ShopEngines.Shoplo.Sendables.Category();
                    cat.title = _nazwaKategorii;
                    // A null reply from the connector counts as a failure, and the connector's own
                    // error text is appended to the message.
                    if (ShoploConnector.ShoploPostRequest<Dictionary<string, object>>("open/v2/categories", cat) == null)
                    {
                        blad = false;
                        ErrMsg = "Błąd wysyłania danych. " + ShoploConnector.ErrorMsg;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                blad = false;
            }
            return blad;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Wrong paramiters for sending";
            return false;
        }

        private IEnumerable<objekty.ShopEngines.Shoplo.Responses.Category> PobierzKategorie()
        {
            IEnumerable<objekty.ShopEngines.Shoplo.Responses.Category> kategorie = null;
            // GetResourceCount is asked for the number of categories first, and that number is
            // used as per_page, so a single GET request is sized to return that many categories.
            objekty.ShopEngines.Shoplo.Responses.Categories cats = ShoploConnector.ShoploGetRequest<objekty.ShopEngines.Shoplo.Responses.Categories>(String.Format("open/v2/categories?per_page={0}", objekty.ShopEngines.Shoplo.ShoploHelper.GetResourceCount(ShoploConnector, "/open/v2/categories", null).ToString()), false);
            // A null response is turned into an exception so that the catch blocks in the public
            // methods copy it into ErrMsg.
            if (cats == null)
            {
                throw new Exception("Błąd pobierania kategorii. " + ShoploConnector.ErrorMsg);
            }
            kategorie = cats.categories;
            return kategorie;
        }
    }
}
