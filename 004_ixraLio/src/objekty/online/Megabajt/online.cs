using ixraLio.pl.com.megabajt.wsxl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Megabajt
{
    /// <summary>
    /// Builds one catalogue XML from the supplier's web service: the category tree with
    /// subcategories, then every product with its features.
    /// </summary>
    public class online
    {
        public string ErrMsg { get; private set; }

        private string company;
        private string login;
        private string pwd;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            company = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CMegabajt", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LMegabajt", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PMegabajt", true, Conn);
        }

        /// <summary>
        /// Reports progress through the worker, so backgroundWorker must not be null and must allow
        /// progress reporting.
        /// </summary>
        public bool MegaBajtProdukty(System.ComponentModel.BackgroundWorker backgroundWorker, string fileName)
        {
            bool result = true;
            try
            {
                using (var api = new megabajt_service())
                {
                    backgroundWorker.ReportProgress(3, "Pobieranie drzewa kategorii");

                    //// Pobierz listę kategorii (drzewo) wraz z podkategoriami
                    //// Get product categories (tree) with categories
                    System.Xml.Linq.XDocument xd = PobierzKategorieXml(api);

                    //// Lista podkategorii
                    //// List of subcategories
                    IEnumerable<System.Xml.Linq.XElement> lista = xd.Root.Descendants("subcat");


                    System.Xml.Linq.XDocument _catalogXml = new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("megabajt"));
                    // The category tree goes into the output first, ahead of all products, under a
                    // new "megabajt" root.
                    _catalogXml.Root.Add(xd.Root);

                    int licznik = 0;
                    // Count() runs the Descendants query once here and the foreach below runs it
                    // again; both walks see the same tree because nothing changes it in between.
                    int max = lista.Count();

                    //// Pobierz wszystkie produkty z podkategorii
                    //// Get all products subcategories
                    foreach (System.Xml.Linq.XElement element in lista)
                    {
                        backgroundWorker.ReportProgress(3, $"Pobieranie produktów z kategorii {++licznik}/{max}: '{(string)element.Attribute("desc")}'");
                        // A missing or non-numeric catID or subcatID leaves the value at 0, and
                        // the request is still sent with it.
                        int.TryParse((string)element.Attribute("catID"), out int catID);
                        int.TryParse((string)element.Attribute("subcatID"), out int subcatID);
                        // Pobierz produkty z wybranej podkategori
                        // Get products with selected subcategory
                        try
                        {
                            // A failed subcategory is skipped silently, so the saved catalogue can
                            // lack whole subcategories with no error reported.
                            string wynik = api.GetProducts_xml(company, login, pwd, catID, subcatID, false, true, true, true, 1);

                            System.Xml.Linq.XDocument xdProdukty = System.Xml.Linq.XDocument.Parse(wynik);

                            foreach (System.Xml.Linq.XElement prod in xdProdukty.Root.Elements())
                            {
                                try
                                {
                                    // Features are requested one product at a time, so a
                                    // subcategory with N products costs N+1 service calls.
                                    string cechyAPI = api.GetProductsFeatures_xml(company, login, pwd, new string[] { (string)prod.Attribute("idx") }, 1);
                                    System.Xml.Linq.XDocument xdCechy = System.Xml.Linq.XDocument.Parse(cechyAPI);
                                    // The product enters the catalogue only when its features were
                                    // fetched and parsed; a product whose feature call fails is
                                    // left out.
                                    prod.Add(xdCechy.Root);

                                    // Dodaj produkt do katalogu
                                    // Add product to catalog
                                    _catalogXml.Root.Add(prod);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    // Zapisz wygenerowany xml (lub inaczej zwróć) z pełnym katalogiem
                    // Save generated xml with full catalog
                    _catalogXml.Save(fileName);
                }
            }
            catch (System.Xml.XmlException e)
            {
                // Reached when the category tree or its subcategory replies are not XML;
                // product-level parse errors are swallowed above.
                result = false;
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + e.Message;
            }
            catch (System.Exception e)
            {
                result = false;
                this.ErrMsg = e.Message;
            }
            return result;
        }
        
        /// <summary>
        /// Loads top-level categories, then attaches each category's own subcategories inside its
        /// cat element.
        /// </summary>
        private System.Xml.Linq.XDocument PobierzKategorieXml(megabajt_service api)
        {
	        // Pobierz drzewo kategorii bez podkategorii
	        // Get product categories tree without subcategories
	        System.Xml.Linq.XDocument categories = System.Xml.Linq.XDocument.Parse(this.PobierzKateogrieTresc(api));

	        // Pobierz drzewo podkategorii
	        // Get product subcategories tree
	        foreach (var catElement in categories.Root.Elements("cat"))
	        {
		        // Pobierz identyfikator kategorii, aby sprawdzić, czy wszystkie dane kategorii są jego podkategoriami
		        // Get catID, to check if categories subcategories belongs to it
		        if (int.TryParse((string)catElement.Attribute("catID"), out var catId))
		        {
			        // Pobierz podkategoria, pobierając drzewo podkategorii kategorii zwróconej w interwale
			        // Get subcategories by subcategory tree query
			        var elements = System.Xml.Linq.XDocument.Parse(api.GetProductsSubcategories_xml(this.company, this.login, this.pwd, catId, 1)).Root.Elements();
			        catElement.Add(elements);
		        }
	        }

	        return categories;
        }

        private string PobierzKateogrieTresc(ixraLio.pl.com.megabajt.wsxl.megabajt_service api)
        {
            string wynik = api.GetProductsCategories_xml(company, login, pwd, 1);

            // The service reports bad credentials as this exact plain-text reply instead of XML,
            // so it is turned into an exception before any parsing.
            if (wynik == "Błędne parametry logowania")
            {
                throw new Exception(wynik);
            }

            return wynik;
        }

        /// <summary>
        /// Checks login only: one category call, and a wrong-credentials reply makes it fail
        /// through the exception.
        /// </summary>
        public bool GetCheck()
        {
            bool result = true;
            try
            {
                using (var api = new ixraLio.pl.com.megabajt.wsxl.megabajt_service())
                {
                    // Pobierz drzewo kategorii bez podkategorii
                    // Get product categories tree without subcategories
                    string wynik = PobierzKateogrieTresc(api);
            
                }
            }
            catch (System.Exception e)
            {
                ErrMsg = e.Message;
                result = false;
            }

            return result;
        }
    }
}
