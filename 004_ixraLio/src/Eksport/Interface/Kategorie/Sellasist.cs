/*
 * Reads and creates shop categories through a REST connection. Each public method builds its own
 * Shops.Sellasist connection from the connection string and timeout in Wejscie. It then sets Login
 * as the authorization parameter and forces authorization against Url and the settings id before
 * any request. Pobierz gathers every category through GetCategories and writes them into a koperta
 * XML document in Wyjscie. The Wyslij overloads POST a new category, either top-level or under a
 * parsed parent id, and store the returned id in Wyjscie. Failures are reported through ErrMsg and
 * a false result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using ixraLio.Eksport.Interface.Sellasist.Kategoria.Request;
using ixraLio.Eksport.Interface.Sellasist.Kategoria.Response;
using ixraLio.Eksport.Shops;
using Z.EntityFramework.Extensions;
using Category = ixraLio.Eksport.Interface.Sellasist.Kategoria.Response.Category;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class Sellasist : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Sellasist()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            // res becomes true only after the XML has loaded, so any exception on the way leaves
            // it false.
            bool res = false;

            try
            {
                Shops.Sellasist conn = new Shops.Sellasist(this.Wejscie.ConnStrEmo, this.Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(this.Wejscie.Login);
                // GetCategories uses the connection as passed, so authorization has to happen
                // before it is called.
                conn.ForceAuthorizationIfNecessary(this.Wejscie.Url, this.Wejscie.IdUstawienia);

                var kategorie = GetCategories(conn);

                // This envelope starts without an XML declaration; LoadXml accepts it as it is.
                string xmlKat = @"<koperta><webserwis>Sellasist</webserwis><kategorie>";
                if (kategorie != null && kategorie.Count > 0)
                {
                    foreach (var kat in kategorie)
                    {
                        // The placeholders are out of order on purpose: {1} is the title in nazwa
                        // and {2} the parent in rodzic. A null parent becomes 0. For example, id 5
                        // with title "Buty" and no parent gives <kategoria id="5" rodzic="0"
                        // nazwa="Buty" kolejnosc="0" poziom="0" />.
                        xmlKat += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", kat.id, HttpUtility.HtmlEncode(kat.title), kat.parent.GetValueOrDefault(), 0);
                    }
                }

                xmlKat += @"</kategorie></koperta>";

                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xmlKat);

                res = true;
            }
            catch (Exception ex)
            {
                // This also catches the exception GetCategories throws with the connection's
                // ErrMsg, so that text appears after the prefix.
                ErrMsg = "Błąd przy pobierani kategorii. Opis: " + ex.Message;
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Offset paging in steps of 100 that stops when a page comes back short. A null page
        /// throws an exception carrying the connection's error message. When the total
        /// is an exact multiple of 100, one extra request returns an empty page.
        /// </summary>
        public List<Category> GetCategories(Shops.Sellasist conn)
        {
            List<Category> categories = new List<Category>();
            int length = 0;
            int limit = 100;
            int offset = 0;
            do
            {
                length = 0;
                string query = $"categories?limit={limit}&offset={offset}";
                Category[] res = conn.DoRequest<Category[]>(query, SendHelperREST.TypeREST.GET, null);

                if (res == null)
                {
                    throw new Exception(conn.ErrMsg);
                }

                length = res.Length;
                categories.AddRange(res);

                // For example, 230 categories are read at offsets 0, 100 and 200, returning 100,
                // 100 and 30 items. The third page is short, so the loop stops with all 230
                // collected.
                offset += limit;
            }
            while (limit == length);

            return categories;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool res = false;

            try
            {
                Shops.Sellasist conn = new Shops.Sellasist(this.Wejscie.ConnStrEmo, this.Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(this.Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(this.Wejscie.Url, this.Wejscie.IdUstawienia);

                // Creates a top-level category: parent is null, and the name goes in as the title
                // of a single language entry with a fixed status and language id.
                var requestBody = new ixraLio.Eksport.Interface.Sellasist.Kategoria.Request.NewCategory()
                {
                    status = 1,
                    parent = null,
                    languages = new ixraLio.Eksport.Interface.Sellasist.Kategoria.Request.Language[]
                    {
                        new ixraLio.Eksport.Interface.Sellasist.Kategoria.Request.Language()
                        {
                            language_id = 2,
                            title = _nazwaKategorii
                        }
                    }
                };

                // No lookup of existing categories is made, so each call posts a new category,
                // even when one with the same name exists.
                var response = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Kategoria.Response.NewCategory>("categories", SendHelperREST.TypeREST.POST, requestBody);
                if (response != null)
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = response.id.ToString();
                    // A top-level parent is recorded as "0", the same value Pobierz writes in
                    // rodzic for categories without a parent.
                    Wyjscie.Kategoria.RodzicSklepowy = "0";
                    res = true;
                }
                else
                {
                    // A null response means the request failed, and the connection's own ErrMsg
                    // supplies the description.
                    this.ErrMsg = "Opis: " + conn.ErrMsg;
                    res = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd podczas dodawania kategorii. Opis: " + ex.Message;
                res = false;
            }

            return res;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool res = false;

            try
            {
                Shops.Sellasist conn = new Shops.Sellasist(this.Wejscie.ConnStrEmo, this.Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(this.Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(this.Wejscie.Url, this.Wejscie.IdUstawienia);

                int parentId = 0;
                // If _rodzic is null, empty or not a number, TryParse leaves parentId at 0. The
                // category is then sent with parent 0 rather than null.
                int.TryParse(_rodzic, out parentId);
                var requestBody = new ixraLio.Eksport.Interface.Sellasist.Kategoria.Request.NewCategory()
                {
                    status = 1,
                    parent = parentId,
                    languages = new ixraLio.Eksport.Interface.Sellasist.Kategoria.Request.Language[]
                    {
                        new ixraLio.Eksport.Interface.Sellasist.Kategoria.Request.Language()
                        {
                            language_id = 2,
                            title = _nazwaKategorii
                        }
                    }
                };

                var response = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Kategoria.Response.NewCategory>("categories", SendHelperREST.TypeREST.POST, requestBody);
                if (response != null)
                {
                    Wyjscie.Kategoria.IdKategoriiSklepowej = response.id.ToString();
                    // Wyjscie keeps the raw _rodzic text while Wejscie gets the parsed number. For
                    // example, " 12" gives RodzicSklepowy " 12" and IdRodzicaKategoriiSklepowej
                    // 12.
                    Wyjscie.Kategoria.RodzicSklepowy = _rodzic;
                    // Overwriting the parent in Wejscie means later calls on this instance see
                    // this parent id.
                    Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = parentId;
                    res = true;
                }
                else
                {
                    this.ErrMsg = "Opis: " + conn.ErrMsg;
                    res = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd podczas dodawania kategorii. Opis: " + ex.Message;
                res = false;
            }

            return res;
        }

        public bool Wyslij()
        {
            this.ErrMsg = "Nie zaimplementowano";
            return false;
        }
    }
}
