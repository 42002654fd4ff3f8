/*
 * Fetches a category tree from an AtomStore SOAP service and flattens it into an XML envelope
 * (koperta, webserwis, kategorie) with one kategoria element per category, carrying id, parent,
 * name, order 0 and level. The result is loaded into Wyjscie.xmlDoc. Pobierz reads the category
 * list directly and then computes each level by walking parent links through RekurencjaPoziom.
 * PobierzOld instead builds categories from the slash-separated category paths attached to
 * products, paging through product id ranges. Both fill the shared lKat list and need Wejscie.Url,
 * Login and Pwd set first. They report failure through a false result and ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class AtomStore : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Categories collected by Pobierz or PobierzOld; the output envelope is written from this
        /// list in insertion order.
        /// </summary>
        List<Kat> lKat = new List<Kat>();
        public AtomStore()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        /// <summary>
        /// Returns true only if the service call, parsing and loading of the envelope all succeed;
        /// any exception becomes ErrMsg and false.
        /// </summary>
        public bool Pobierz()
        {
            bool result = false;
            string xml = string.Empty;
            ErrMsg = string.Empty;

            try
            {
                using (var client = new calbetro.WSDL.AtomApiService.AtomApiServicePortTypeClient())
                {
                    // Replaces the endpoint address from configuration with Wejscie.Url, so the
                    // same client works against any shop.
                    client.Endpoint.Address = new System.ServiceModel.EndpointAddress(Wejscie.Url);
                    AtomApiServicePortTypeClient pt = client;

                    calbetro.WSDL.AtomApiService.auth at = new calbetro.WSDL.AtomApiService.auth();
                    at.login = Wejscie.Login;
                    at.password = Wejscie.Pwd;

                    var x = pt.GetCategories(at, 0);
                    XDocument docKategoria = XDocument.Parse(x);
                    // The absolute path only matches when the root element is categories.
                    foreach (XElement p in docKategoria.Root.XPathSelectElements("/categories/category"))
                    {
                        // If any of these child elements is absent, Element returns null and
                        // reading Value throws; the catch below then fails the whole download.
                        string Id = p.Element("atom_id").Value.ToString();
                        string Rodzic = p.Element("atom_pid").Value.ToString();
                        string Name = p.Element("name").Value.ToString();
                        int tmp;
                        int tmp1;
                        // Categories whose atom_id is not an integer are dropped entirely.
                        if (int.TryParse(Id, out tmp))
                        {
                            // A blank parent becomes 0, the root marker. A non-numeric parent also
                            // ends up as 0, because TryParse writes 0 on failure.
                            if (!string.IsNullOrWhiteSpace(Rodzic))
                            {
                                int.TryParse(Rodzic, out tmp1);
                            }
                            else
                            {
                                tmp1 = 0;
                            }
                            // Poziom stays -1 until the second pass, which needs the full list
                            // because a parent may come after its child in the response.
                            lKat.Add(new Kat() { Id = tmp, Name = Name, Poziom = -1, Rodzic = tmp1 });
                        }

                    }
                    foreach (var lKat1 in lKat)
                    {
                        // Each category starts at level 1 with a fresh visited list. For A(id 1,
                        // parent 0), B(id 5, parent 1) and C(id 9, parent 5), C gets level 3:
                        // parent 5 is found (level 2), then parent 1 (level 3), then 0 ends the
                        // walk.
                        lKat1.Poziom = RekurencjaPoziom(lKat, lKat1.Rodzic, 1, new List<int>());
                    }

                }
                xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta><webserwis>AtomStore</webserwis><kategorie>";
                foreach (var l in lKat)
                {
                    // Placeholders are out of order: {1} (the HTML-encoded name) fills nazwa and
                    // {2} fills rodzic. Encoding keeps quotes, ampersands and angle brackets from
                    // breaking the attribute.
                    xml += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />{4}", l.Id.ToString(), System.Web.HttpUtility.HtmlEncode(l.Name), l.Rodzic.ToString(), l.Poziom, Environment.NewLine);
                }
                xml += "</kategorie></koperta>";

                // LoadXml parses the concatenated text; if it is not well-formed, the exception is
                // caught below.
                Wyjscie.xmlDoc.LoadXml(xml);
                result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Returns the depth of a category by following parent ids until it reaches 0, a parent id
        /// absent from the list, or a parent already visited. Each step adds one to aktualnyPoziom.
        /// </summary>
        private int RekurencjaPoziom(List<Kat> kategorie, int rodzic, int aktualnyPoziom, List<int> rodziceWystapili)
        {
            // Prevent infinite recursion with cycle detection
            if (rodzic == 0)
            {
                return aktualnyPoziom;
            }

            // With ids 2 and 3 pointing at each other, starting from category 2 visits 3 (level
            // 2), then 2 (level 3), then meets 3 again and returns 3.
            if (rodziceWystapili.Contains(rodzic))
            {
                // A cycle was detected, stop processing
                return aktualnyPoziom;
            }

            // Linear search on each step; if ids repeat, the first match wins.
            var kat = kategorie.Where(a => a.Id == rodzic).FirstOrDefault();
            if (kat != null)
            {
                rodziceWystapili.Add(rodzic);
                return RekurencjaPoziom(kategorie, kat.Rodzic, aktualnyPoziom + 1, rodziceWystapili);
            }
            return aktualnyPoziom;
        }
        /// <summary>
        /// Builds categories from the category paths of every product in the shop's id range
        /// instead of from the category list.
        /// </summary>
        public bool PobierzOld()
        {
            bool result = false;
            string xml = string.Empty;
            ErrMsg = string.Empty;
            int ProdMinId;
            int ProdMaxId;
            int ProdModul;
            int z;
            try
            {
                using (var client = new calbetro.WSDL.AtomApiService.AtomApiServicePortTypeClient())
                {
                    client.Endpoint.Address = new System.ServiceModel.EndpointAddress(Wejscie.Url);

                    calbetro.WSDL.AtomApiService.auth at = new calbetro.WSDL.AtomApiService.auth();
                    at.login = Wejscie.Login;
                    at.password = Wejscie.Pwd;
                    // The range is expected as "min-max". Without a dash, p[1] throws and the call
                    // fails; a non-numeric part parses as 0.
                    string ProductsIdsRange = client.GetProductsIdsRange(at);

                    string[] p = ProductsIdsRange.Split('-');

                    ProdMinId = 0;
                    ProdMaxId = 0;
                    int.TryParse(p[0], out ProdMinId);
                    int.TryParse(p[1], out ProdMaxId);
                    ProdModul = 200;
                    z = 0;

                    // The loop advances i itself at the end of each pass.
                    for (int i = ProdMinId; i <= ProdMaxId;)
                    {
                        // Windows span i to i+200. With min 1 and max 450 they run 1-201, 201-401,
                        // 401-601, 450-650, then i becomes 451 and the loop ends. Boundary
                        // products are fetched more than once, and the duplicate check below
                        // absorbs them.
                        z = i + ProdModul;
                        string ids = string.Format("{0}-{1}", i, z);
                        var productListString = client.GetProducts(at,
                                                    ids, //zakres wyszukiwania
                                                    0, // 0 - wszystkie 1- dostępne 2 - wyprzedane
                                                    null, // rozmiar obrazu
                                                    1, // Główne zdjęcie produktu
                                                    "1", // 1 - niepełne opisy w wierszach kategorii i cech 2 - pełne opisy w wierszach kategorii i cech
                                                    string.Empty, //Sortowanie wyszukiwania 
                                                    0, // Liczba zwracanych produktów na stronę. Wartość 0 zawsze zwraca wszystkie produkty 
                                                    ProdModul, // Zakres produktów do wyszukania
                                                    0, // Zwraca abstrakty obrazów
                                                    string.Empty, //Typ wyszukiwania 
                                                    string.Empty, //Interwał wyszukiwania 
                                                    string.Empty); // Zwraca atrybuty z indeksem atrybutu.
                        XDocument docProdukt = XDocument.Parse(productListString);

                        foreach (XElement p1 in docProdukt.Root.XPathSelectElements("/products/product"))
                        {
                            foreach (XElement p2 in p1.Elements("category"))
                            {
                                string Category = p2.Value.ToString();

                                int ptmp = 0;
                                string[] tmpOtpoint;
                                // A path such as "A/B/C" yields one category per segment, with
                                // levels 1, 2 and 3.
                                tmpOtpoint = Category.Split('/');
                                int liczStoreLevel = 1;

                                for (int j = 0; j < tmpOtpoint.Length; j++)
                                {
                                    string tmpKat = tmpOtpoint[j];

                                    int pRodzic = ptmp;
                                    // The id is the parent's id plus Pomoc.GetIdFromName of the
                                    // segment, so the same segment name under different parents
                                    // gets different ids.
                                    ptmp += Pomoc.GetIdFromName(tmpKat);

                                    // A category is added only once for each name and parent pair.
                                    var ileIstnieje = lKat.Where(a => a.Name == tmpKat && a.Rodzic == pRodzic).Count();
                                    if (ileIstnieje == 0)
                                    {
                                        lKat.Add(new Kat { Id = ptmp, Name = tmpKat, Rodzic = pRodzic, Poziom = liczStoreLevel });
                                    }
                                    liczStoreLevel = liczStoreLevel + 1;
                                }
                            }
                        }

                        // Reaching exactly ProdMaxId ends the loop. Overshooting it clamps i to
                        // ProdMaxId for one last window; otherwise the next window starts at z.
                        if (i == ProdMaxId) { i = i + 1; }
                        else if (z > ProdMaxId)
                        {
                            i = ProdMaxId;
                        }
                        else
                        {
                            i = z;
                        }

                    }
                }
                xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta><webserwis>AtomStore</webserwis><kategorie>";
                foreach (var l in lKat)
                {
                    xml += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />{4}", l.Id, System.Web.HttpUtility.HtmlEncode(l.Name), l.Rodzic, l.Poziom, Environment.NewLine);
                }
                xml += "</kategorie></koperta>";

                Wyjscie.xmlDoc.LoadXml(xml);
                result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// None of the Wyslij overloads can send; each always sets ErrMsg and returns false.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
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
    }
}
