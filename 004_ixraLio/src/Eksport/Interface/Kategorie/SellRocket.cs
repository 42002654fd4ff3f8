/*
 * Reads and creates BaseLinker inventory categories through the Shops.SellRocket client. Each
 * request builds the same connection Input from Wejscie: IdUstawienia as the settings id, Login as
 * the API key, Url, ConnStrEmo as the connection string and CzasPostoju as the timeout. Each
 * request targets inventory Wejscie.MagazynId. Pobierz renders getInventoryCategories as kategoria
 * elements. Wyslij checks for an existing category before calling addInventoryCategory. Every
 * failure ends as false with ErrMsg set.
 */
using bralaVik.Helpers;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Input = ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using Output = ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using Category = ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories.Category;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class SellRocket : IKategorie
    {
        #region IKategorie Members
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public SellRocket()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();
        }

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool result = true;
            try
            {
                StringBuilder xmlView = new StringBuilder();
                xmlView.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>BaseLinker</webserwis><kategorie>");

                IEnumerable<Category> categories = PobierzKategorie();

                foreach(Category cat in categories)
                {
                    // category_id becomes id and parent_id becomes rodzic. kolejnosc and poziom
                    // are fixed at 0. If the response held no category list, the foreach throws,
                    // and the catch turns that into false with the exception text.
                    xmlView.AppendFormat(@"<kategoria id=""{0}"" rodzic=""{1}"" nazwa=""{2}"" kolejnosc=""0"" poziom=""0"" />{3}", cat.category_id, cat.parent_id, HttpUtility.HtmlEncode(cat.name), Environment.NewLine);
                }

                xmlView.Append(@"</kategorie></koperta>");

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlView.ToString());
            }
            catch (Exception exc)
            {
                result = false;
                ErrMsg = exc.Message;
            }
            return result;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        /// <summary>
        /// Sets the parent to root (0) before delegating, so the lookup and the created category
        /// sit at the top level.
        /// </summary>
        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        /// <summary>
        /// Adds the category only when no category with the same name already sits under
        /// Wejscie.Kategoria.IdRodzicaKategoriiSklepowej. The match is exact and case-sensitive,
        /// and _rodzic is not read. When a match exists, the method returns true with its id in
        /// Wyjscie.Kategoria. A response without a category list counts as an empty inventory.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = true;
            ErrMsg = string.Empty;
            try
            {
                // ToList takes a single snapshot, so the Count test and the [0] access below both
                // see the same matches.
                var istniejace = (PobierzKategorie() ?? Enumerable.Empty<Category>()).Where(cat => cat.parent_id == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && cat.name == _nazwaKategorii).ToList();
                if (istniejace.Count == 0)
                {
                    Shops.SellRocket sr = new Shops.SellRocket();
                    Input.AddInventoryCategory request = new Input.AddInventoryCategory();
                    request.inventory_id = (int)Wejscie.MagazynId;
                    // The new category goes under the same parent that the lookup used, so a
                    // repeat call with the same name finds it instead of adding a duplicate.
                    request.parent_id = (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej;
                    request.name = _nazwaKategorii;
                    var output = sr.Send<Shops.Definitions.Baselinker.Output.AddInventoryCategory>(new Shops.SellRocket.Input()
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    }, "addInventoryCategory", request);
                    // The status is lowercased before the comparison, so "Success" and "SUCCESS"
                    // also pass. A null status throws here, and the catch below reports it as
                    // false.
                    if (output != null && output.status.ToLower() == "success")
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = output.category_id.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                        result = true;
                    }
                    else
                    {
                        // When output is null, SetError gets null code and message through the
                        // null-conditional operator. ErrMsg takes the text that SetError returns.
                        var ei = sr.SetError(output?.error_code, output?.error_message);
                        result = false;
                        ErrMsg = "Błąd podczas pobierania kategorii z Baselinker.\n" + ei.ErrMsg;
                    }
                }
                else
                {
                    // Reuses the first existing match and reports the lookup parent as its parent.
                    Wyjscie.Kategoria.IdKategoriiSklepowej = istniejace[0].category_id.ToString();
                    Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                }
            }
            catch(Exception exc)
            {
                ErrMsg = exc.Message;
                result = false;
            }
            
            return result;
        }

        /// <summary>
        /// Makes one getInventoryCategories call for Wejscie.MagazynId and returns
        /// output.categories as it comes, which may be null. Wyslij guards against that with a
        /// coalesce.
        /// </summary>
        private IEnumerable<Category> PobierzKategorie()
        {
            IEnumerable<Category> categories = null;
            Shops.SellRocket sr = new Shops.SellRocket();
            Shops.Definitions.Baselinker.Output.GetInventoryCategories output = sr.Send<Shops.Definitions.Baselinker.Output.GetInventoryCategories>(new Shops.SellRocket.Input()
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "getInventoryCategories", new Input.GetInventoryCategories()
            {
                inventory_id = (int)Wejscie.MagazynId
            });

            // Only a null response counts as failure here. The null-conditional arguments are then
            // null, and the exception carries SetError's message to the caller's catch.
            if (output == null)
            {
                var ei = sr.SetError(output?.error_code, output?.error_message);
                throw new Exception("Błąd podczas pobierania kategorii z BaseLinker.\n" + ei.ErrMsg);
            }
            categories = output.categories;

            return categories;
        }
        #endregion
    }
}
