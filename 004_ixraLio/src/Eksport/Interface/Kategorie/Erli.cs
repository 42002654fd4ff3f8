/*
 * Builds the Erli category tree as an XML envelope in Wyjscie.xmlDoc. Categories are read from a
 * local JSON file when it exists and is non-empty. Otherwise they are fetched from the category
 * search endpoint in pages of 200, keyed by the largest id seen. A fixed root with id 1 is written
 * first, then each category, with its parent and level taken from its breadcrumb. The three Wyslij
 * overloads only return false with a message.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.Erli;
using ixraLio.Eksport.Shops.Response.Erli;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class Erli : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Erli()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        // Pobieranie (ściąganie) listy kategorii ze sklepu (Erli)
        public bool Pobierz()
        {
            try
            {
                List<Category> kategorie = new List<Category>();
                // A non-empty file replaces the API download entirely. An empty list in the file
                // falls through to the download.
                if (System.IO.File.Exists(@"C:\ProgramData\calbetro.pl\CategoriersErli.json"))
                {
                    kategorie = JsonConvert.DeserializeObject<List<Category>>(System.IO.File.ReadAllText(@"C:\ProgramData\calbetro.pl\CategoriersErli.json"));
                }

                string body = "<koperta><webserwis>Sellasist</webserwis><kategorie>";
                if (kategorie.Count == 0)
                {
                    Shops.Erli erliApi = new Shops.Erli(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);
                    // after acts as a cursor: each page asks for categories past the largest id
                    // returned so far, starting past 1.
                    CategorySearch search = new CategorySearch
                    {
                        limit = 200,
                        after = 1
                    };
                    int liczba = 0;
                    do
                    {
                        var odp = erliApi.DoRequest<List<Category>>("dictionaries/categories/_search", TypeREST.POST, search);
                        // A missing response drops any pages already gathered and returns false.
                        if (odp == null)
                        {
                            ErrMsg = "Błąd przy pobieraniu kategorii. Brak odpowiedzi z serwera.";
                            return false;
                        }
                        liczba = odp.Count;
                        // The loop ends on an empty page or on any page shorter than 200.
                        if (liczba == 0) break;

                        kategorie.AddRange(odp);
                        // For example, a page whose largest id is 830 makes the next request ask
                        // for ids after 830.
                        search.after = odp.Max(a => a.id);
                    } while (liczba == 200);

                }

                // Dodajemy root "dom i ogród"
                body += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />",
                    1,
                    "Dom i ogród",
                    0,
                    0);

                // Iterujemy po wszystkich kategoriach i bezpośrednio dodajemy je do body
                foreach (var category in kategorie)
                {
                    string rodz = "0";
                    // The last breadcrumb entry is the category itself and the one before it is
                    // its parent. For example, breadcrumb [10, 20, 30] for id 30 gives parent "20"
                    // and level 3. A null or empty breadcrumb throws, so the whole call returns
                    // false.
                    int bcSize = category.breadcrumb.Length;

                    // Top-level categories get parent 0, which places them beside the fixed root
                    // with id 1, not under it.
                    if (bcSize == 1)
                    {
                        rodz = "0";
                    }
                    else
                    {
                        rodz = category.breadcrumb[bcSize - 2].id;
                    }

                    // The level is the breadcrumb length, so top-level categories are written with
                    // level 1 while the fixed root has level 0.
                    body += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />",
                        category.id,
                        System.Web.HttpUtility.HtmlEncode(category.name),
                        rodz,
                        bcSize);
                }

                body += "</kategorie></koperta>";
                Wyjscie.xmlDoc = new XmlDocument();
                // The name is HtmlEncoded, so the concatenated string parses as XML.
                Wyjscie.xmlDoc.LoadXml(body);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from the file, the API, deserialisation or parsing, ends here
                // with its message in ErrMsg.
                ErrMsg = "Błąd przy pobieraniu kategorii. Opis " + ex.Message;
                return false;
            }
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu (Erli)
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu (Erli)
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Funkcja nie jest używana, ale zdefiniowana w interfejsie
        // Pozostawiamy dla zachowania zgodności
        public bool Wyslij()
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }
    }
}
