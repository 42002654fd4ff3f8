/*
 * Reads and creates categories in an Extreme-Commerce shop over REST. It uses the static
 * Shops.ExtremeCommerce client, whose credentials, ErrMsg and LastStatusCode are shared state, so
 * each method sets up authorization again. Categories are keyed by text symbols linked through
 * parentSymbol. GetNumber turns each symbol into the integer id used both in the exported XML and
 * in Wyjscie.Kategoria, so Pobierz and Wyslij report the same number for the same symbol.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Category;
using Request = ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Request;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.Serialization;


namespace ixraLio.Eksport.Interface.Kategorie
{
    class extreme_commerce : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public extreme_commerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            try
            {
                Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

                Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

                // An empty list counts as a failure, and the client's ErrMsg is passed on.
                List<Element> data = Shops.ExtremeCommerce.DoCollectionRequest<Categories, Element>("view/default/categories", SendHelperREST.TypeREST.GET, null);
                if (data.Count > 0)
                {
                    string _xmlKat = @"<koperta><webserwis>Extreme-Commerce</webserwis><kategorie>";

                    //pobieranie rekurencyjne
                    PobierzRekurencja(ref _xmlKat, 1, "root", data);

                    _xmlKat += "</kategorie></koperta>";

                    Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                    Wyjscie.xmlDoc.LoadXml(_xmlKat);
                    return true;
                }
                else
                {
                    ErrMsg = Shops.ExtremeCommerce.ErrMsg;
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
        /// Numeric symbols are parsed after leading zeros are stripped, so "007" gives 7. Other
        /// symbols give e.g. "ab" = 97 * 98 = 9506, and "ba" gives the same number. An empty or
        /// all-zero symbol gives 0.
        /// </summary>
        public static int GetNumber(string name)
        {
            int outInt = 0;
            if (!Int32.TryParse(name.TrimStart('0'), out outInt))
            {
                // For non-numeric symbols the id is the product of the character codes.
                outInt = name.TrimStart('0').Length > 0 ? 1 : 0;
                foreach (char _char in name.ToCharArray())
                {
                    outInt = outInt * Convert.ToInt32(_char);
                }

            }


            return outInt;
        }

        /// <summary>
        /// Writes each entry whose parentSymbol equals parent at the given level, then recurses
        /// with that entry's symbol, passing the whole list down each time. An entry whose own
        /// symbol is "root" is written but not descended into, so an entry naming itself as parent
        /// does not loop.
        /// </summary>
        private void PobierzRekurencja(ref string _xmlKat, int level, string parent, List<Element> xCategories)
        {

            var list = xCategories.Where(a => a.parentSymbol == parent);
            foreach (var _child in list)
            {
                // An exception for one entry, such as one with null properties, is swallowed, so
                // that entry and its subtree are skipped and the walk goes on.
                try
                {
                    if (_child != null)
                    {

                        string name = "Brak";
                        // The name is the Polish ("pl") property if there is one, else the first
                        // property, else "Brak".
                        Property1 prop = _child.properties.Where(a => a.lang == "pl").FirstOrDefault();
                        if (prop == null)
                        {
                            prop = _child.properties.FirstOrDefault();
                        }

                        if (prop != null)
                        {
                            name = prop.value;
                        }

                        //kategoria; children of "root" get parent 0, since GetNumber("root") is not 0
                        _xmlKat += string.Format(@"<kategoria id=""{0}"" rodzic=""{2}"" nazwa=""{1}"" kolejnosc=""0"" poziom=""{3}"" />"
                            , GetNumber(_child.symbol), HttpUtility.HtmlEncode(name), _child.symbol == parent || parent == "root" ? "0" : GetNumber(parent).ToString(), level);

                        if (_child.symbol != "root")
                        {
                            PobierzRekurencja(ref _xmlKat, level + 1, _child.symbol, xCategories);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// A GET on the key's symbol finds an existing category, whose number is then reported.
        /// Otherwise a new active, visible category is posted under "root", with the key as symbol
        /// and the name as a Polish "_name" property. Success is judged by status 201 or 204 alone.
        /// Exceptions give false, with ErrMsg prefixed "Błąd: ".
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool _result = false;
            ErrMsg = string.Empty;

            try
            {
                Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

                Element _element = Shops.ExtremeCommerce.DoRequest<Element>("view/default/categories/" + _kluczObcy, SendHelperREST.TypeREST.GET, null);
                if (_element == null)
                {
                    //dodaj

                    Request::Category category = new Request::Category();
                    category.active = true;
                    category.visible = true;
                    category.entityType = "";
                    category.parentSymbol = "root";
                    category.symbol = _kluczObcy;
                    category.properties = new Request::Property1[]
                    {
                        new Request::Property1() { lang="pl", symbol="_name", value =_nazwaKategorii }
                    };

                    Element response = Shops.ExtremeCommerce.DoRequest<Element>("view/default/categories", SendHelperREST.TypeREST.POST, category);
                    if (Shops.ExtremeCommerce.LastStatusCode == 204 || Shops.ExtremeCommerce.LastStatusCode == 201)
                    {
                        // GetNumber on the key gives the same number Pobierz writes for this
                        // symbol.
                        Wyjscie.Kategoria.IdKategoriiSklepowej = GetNumber(category.symbol).ToString();

                        _result = true;
                    }
                    else
                    {
                        ErrMsg = string.Format("Błąd przy kategorii: {0} [{1}]. Opis błędu: {2}.", _nazwaKategorii, _kluczObcy, SendHelperREST.LastResponseBody);
                        _result = false;
                    }
                }
                else
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = GetNumber(_element.symbol).ToString();
                    _result = true;
                }

            }
            catch (Exception ex)
            {
                _result = false;
                ErrMsg = "Błąd: " + ex.Message;
            }

            return _result;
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
    }
}
