/*
 * Lists a Shopify store's custom collections as flat categories and creates new ones by title,
 * through a Shops.Shopify connection built from Wejscie on each call. Pobierz pages through every
 * collection with GetCategory and writes each one as a top-level kategoria element. Both Wyslij
 * overloads POST a new collection titled with the given name, without checking for an existing
 * one, and return its id in Wyjscie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods.DataTable;
using ixraLio.Eksport.Shops.Response.Shopify.CustomCollection;


namespace ixraLio.Eksport.Interface.Kategorie
{
    class Shopify : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public Shopify()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Pages by since_id, 250 at a time, and stops at the first page shorter than 250; a
        /// non-200 or unreadable reply, like any error, is thrown, so no partial list is returned.
        /// </summary>
        private List<Custom_Collections> GetCategory(Shops.Shopify Conn)
        {
            List<Custom_Collections> custom_Collections = new List<Custom_Collections>();

            try
            {
                int recordCount = 0;
                long sinceId = 0;

                do
                {
                    // Reset on each page so that only a full page from the current request keeps
                    // the loop going.
                    recordCount = 0;

                    GetList lista = Conn.DoRequest<GetList>($"custom_collections.json?limit=250&since_id={sinceId}", SendHelperREST.TypeREST.GET, null, "2025-07");

                    if (Conn.LastStatusCode == 200 && lista != null && lista.custom_collections != null)
                    {
                        custom_Collections.AddRange(lista.custom_collections.ToList());

                        recordCount = lista.custom_collections.Length;

                        var found = lista.custom_collections.LastOrDefault();

                        if (found != null)
                        {
                            // The next request asks for collections after the last id of this
                            // page. Example: pages of 250, 250 and 3 items take three requests and
                            // yield 503 collections. Exactly 250 in total needs a second, empty
                            // request to end the loop.
                            sinceId = found.id;
                        }
                    }
                    else
                    {
                        throw new Exception($"Kod: {Conn.LastStatusCode}. Opis {Conn.LastResponseBody} ");
                    }
                }
                while (recordCount == 250);

            }
            catch (Exception ex)
            {

                // ErrMsg is set here as well, and the exception is rethrown with its stack so that
                // Pobierz reports it.
                ErrMsg = "Błąd: " + ex.Message;
                throw;
            }

            return custom_Collections;
        }

        public bool Pobierz()
        {
            Boolean _wynik = true;
            Shops.Shopify Conn = new Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);

            try
            {
                List<Custom_Collections> xCategories = GetCategory(Conn);

                // Tworzenie koperty
                String xmlKat = "<koperta><webserwis>Shopify</webserwis><kategorie>";

                if (xCategories != null)
                {
                    foreach (Custom_Collections xCategory in xCategories)
                    {
                        string _katId = xCategory.id.ToString();

                        // Collections have no hierarchy here: each one is written with parent 0
                        // and level 1, and only the title is HTML-encoded.
                        xmlKat += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", _katId, HttpUtility.HtmlEncode(xCategory.title), "0", 1);
                    }
                }

                xmlKat += "</kategorie></koperta>";

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlKat);
                return true;
            }
            catch (Exception ex)
            {
                // Any error, whether from paging or from parsing the envelope, ends with false and
                // the message in ErrMsg.
                ErrMsg = "Błąd: " + ex.Message;
                _wynik = false;
            }
            return _wynik;
        }

        private bool CreateCategories(string _nazwaKategorii)
        {
            Boolean _wynik = true;
            Shops.Shopify Conn = new Shops.Shopify( Wejscie.ConnStrEmo,Wejscie.Url,Wejscie.Login, Wejscie.IdUstawienia);

            try
            {
                Shops.Request.Shopify.CreateCustomCollection.NewCollection _kategoria = new Shops.Request.Shopify.CreateCustomCollection.NewCollection();
                _kategoria.custom_collection = new Shops.Request.Shopify.CreateCustomCollection.Custom_Collection();
                _kategoria.custom_collection.title = _nazwaKategorii;
                

                var _result = Conn.DoRequest<Shops.Response.Shopify.CreateCustomCollection.NewCollection>("custom_collections.json", SendHelperREST.TypeREST.POST,  _kategoria, "2025-07");

                // Success needs status 201 and a parsed collection in the reply. Any other status
                // puts the code and the raw reply body in ErrMsg.
                if(Conn.LastStatusCode == 201 && _result != null && _result.custom_collection != null)
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = _result.custom_collection.id.ToString();
                    _wynik = true;
                }
                else
                {
                    ErrMsg = $"Kod: {Conn.LastStatusCode}. Opis {Conn.LastResponseBody} ";
                    _wynik = false;
                }

                // Waits 700 ms after every request that returned, successful or not, so
                // consecutive creations are spaced out. An exception skips the wait.
                System.Threading.Thread.Sleep(700);
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd: " + ex.Message;
                _wynik = false;
            }

            return _wynik;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            // The key is ignored, and only the title is sent.
            return CreateCategories(_nazwaKategorii);
        }

        public bool Wyslij(string _nazwaKategorii , string _kluczObcy, string _rodzic)
        {
            // The key and the parent are ignored, so the result is the same as with the
            // two-argument overload.
            return CreateCategories(_nazwaKategorii);
        }

        public bool Wyslij()
        {
            // Always fails and puts a not-implemented message in ErrMsg.
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
    }
}
