/*
 * Links local categories to an inventory category tree held behind the RRUP connection, which uses
 * API method names such as getInventoryCategories and addInventoryCategory. Every request is built
 * from Wejscie: the settings id, the Login used as API key, Url, the connection string, the
 * timeout, and MagazynId used as the inventory id. Pobierz turns the fetched tree into a koperta
 * XML document in Wyjscie. The two-argument Wyslij sets the parent to 0 and delegates to the
 * three-argument overload. That overload fetches the tree again, reuses a same-named category
 * under the parent, or adds one. Failures are caught and reported through ErrMsg and a false
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class RRUP : IKategorie
    {
        /// <summary>
        /// Callers fill Login, Url, IdUstawienia, MagazynId and Kategoria before calling; results
        /// are written to Wyjscie.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public RRUP()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public bool Pobierz()
        {
            // Clearing ErrMsg first keeps a message from an earlier call from surviving a
            // successful one.
            ErrMsg = string.Empty;
            bool res = true;

            try
            {
                StringBuilder xmlKategorie = new StringBuilder();
                xmlKategorie.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>BaseLinker</webserwis><kategorie>");
                foreach (var kategoria in this.PobierzKategorie())
                {
                    // Only the name is HTML-encoded, and kolejnosc and poziom are always 0. For
                    // example, id 12 under parent 3 named "A & B" is written as <kategoria id="12"
                    // rodzic="3" nazwa="A &amp; B" kolejnosc="0" poziom="0" />, followed by a
                    // newline.
                    xmlKategorie.AppendFormat(@"<kategoria id=""{0}"" rodzic=""{1}"" nazwa=""{2}"" kolejnosc=""{3}"" poziom=""{4}"" />{5}", kategoria.category_id, kategoria.parent_id, HttpUtility.HtmlEncode(kategoria.name), 0, 0, Environment.NewLine);
                }
                xmlKategorie.Append("</kategorie></koperta>");

                // A fresh document replaces the old one before parsing, so if LoadXml throws,
                // Wyjscie is left holding an empty document.
                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xmlKategorie.ToString());
            }
            catch (Exception ex)
            {
                // Request errors thrown by PobierzKategorie and XML parse errors both end up here
                // as a false result.
                res = false;
                ErrMsg = ex.Message;
            }

            return res;
        }

        public bool Wyslij()
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            // Forces the lookup and the add to the top level. The "0" passed on is not read by the
            // overload, which takes the parent from Wejscie.
            this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        /// <summary>
        /// The _rodzic argument is not read; the parent comes from
        /// Wejscie.Kategoria.IdRodzicaKategoriiSklepowej. When a category with the same name
        /// already exists under that parent, nothing is sent, Wyjscie is filled with the existing
        /// category and true is returned.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = true;
            ErrMsg = string.Empty;

            try
            {
                // The name comparison is case-sensitive, so "Buty" and "buty" count as different
                // categories. The full tree is fetched again on every call; a response without a
                // category list counts as an empty inventory.
                var istniejace = (PobierzKategorie() ?? Enumerable.Empty<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories.Category>()).Where(cat => cat.parent_id == Wejscie.Kategoria.IdRodzicaKategoriiSklepowej && cat.name == _nazwaKategorii).ToList();
                if (istniejace.Count == 0)
                {
                    // A new connection object is created for the add, separate from the one
                    // PobierzKategorie used for the lookup.
                    Shops.RRUP conn = new Shops.RRUP();
                    Eksport.Shops.Definitions.Baselinker.Output.AddInventoryCategory res = conn.Send<Eksport.Shops.Definitions.Baselinker.Output.AddInventoryCategory>(
                        new Shops.RRUP.Input()
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                        },
                        ApiMethodName: "addInventoryCategory",
                        new Shops.Definitions.Baselinker.Input.AddInventoryCategory()
                        {
                            inventory_id = (int)Wejscie.MagazynId,
                            parent_id = (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej,
                            name = _nazwaKategorii
                        });

                    // The status is compared after ToLower, so "Success" and "SUCCESS" both count
                    // as success.
                    if (res != null && res.status.ToLower() == "success")
                    {
                        // The parent is stored as text; for example, parent id 7 gives
                        // RodzicSklepowy "7".
                        this.Wyjscie.Kategoria.IdKategoriiSklepowej = res.category_id.ToString();
                        this.Wyjscie.Kategoria.RodzicSklepowy = this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                        result = true;
                    }
                    else
                    {
                        // When the response is null, SetError gets null for both the code and the
                        // message, and the text in ev.ErrMsg is appended to ErrMsg.
                        var ev = conn.SetError(res?.error_code, res?.error_message);
                        result = false;
                        ErrMsg = "Błąd podczas pobierania kategorii z Baselinker.\n" + ev.ErrMsg;
                    }
                }
                else
                {
                    // When several categories match, the first one in the order the API returned
                    // is reused.
                    this.Wyjscie.Kategoria.IdKategoriiSklepowej = istniejace[0].category_id.ToString();
                    this.Wyjscie.Kategoria.RodzicSklepowy = this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Only a null response is treated as failure here. For any other response, its categories
        /// property is returned as it is and may be null.
        /// </summary>
        IEnumerable<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories.Category> PobierzKategorie()
        {
            IEnumerable<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories.Category> result = null;

            ixraLio.Eksport.Shops.RRUP conn = new Shops.RRUP();

            ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories res = conn.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories>(
                new Shops.RRUP.Input()
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                },
                ApiMethodName: "getInventoryCategories",
                new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetInventoryCategories()
                {
                    inventory_id = (int)Wejscie.MagazynId
                });

            if (res == null)
            {
                // res is always null at this point, so both arguments passed to SetError are null.
                var ev = conn.SetError(res?.error_code, res?.error_message);
                throw new Exception("Błąd podczas pobierania kategorii z BaseLinker.\n" + ev.ErrMsg);
            }

            result = res.categories;

            return result;
        }
    }
}
