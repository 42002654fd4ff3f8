/*
 * Reads and creates PrestaShop categories through the static PrestaShopREST helper, keyed by
 * Wejscie.IdUstawienia. Pobierz turns the full category list into a flat "koperta" XML in
 * Wyjscie.xmlDoc, in the order the shop returns it. The three-argument Wyslij loads the categories
 * once per instance into a DataTable and records the root category. It then returns an existing
 * category with the same name under the target parent, or POSTs a new one. The target parent is
 * IdRodzicaKategoriiSklepowej when positive, otherwise the root; _rodzic is not read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;
using ixraLio.Eksport.Shops;
using System.Web;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Categories;
using ixraLio.ExtensionMethods;
using ixraLio.ExtensionMethods.DataTable;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class PrestaAPI : IKategorie
    {
        #region Konstruktor

        public PrestaAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Loaded on the first Wyslij and never refreshed on this instance; categories created by
        /// Wyslij are not added to it.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// 0 means no category was flagged as root, which stops Wyslij from creating anything.
        /// </summary>
        private int rootCategory = 0;
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        #endregion

        #region Domyślne metody

        /// <summary>
        /// Has no try/catch, so exceptions from the helper leave the method; an empty list returns
        /// false with the helper's ErrMsg.
        /// </summary>
        public bool Pobierz()
        {
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, (int)Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary((int)Wejscie.IdUstawienia);

            List<prestashopCategory> items = PrestaShopREST.DoCollectionRequest<prestashop, prestashopCategory>((int)Wejscie.IdUstawienia, "categories?display=full", "categories", SendHelperREST.TypeREST.GET, null, true);
            if (items.Count > 0)
            {
                #region Generuje XML
                string _xmlKat = "<koperta><webserwis>ShoperREST API</webserwis><kategorie>";

                foreach (var category in items)
                {
                    // Uses the first language entry of the name, id_parent as rodzic and
                    // level_depth as poziom; only the name is HTML-encoded.
                    _xmlKat = _xmlKat + string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", category.id, HttpUtility.HtmlEncode(category.name.FirstOrDefault().Value), category.id_parent.Value, category.level_depth);                    
                }

                _xmlKat = _xmlKat + "</kategorie></koperta>";
                #endregion

                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(_xmlKat);
                return true;
            }
            else
            {
                ErrMsg = PrestaShopREST.ErrMsg;
                return false;
            }            
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            // Passes "0" as _rodzic, which the three-argument overload does not use, so both
            // overloads behave the same.
            return Wyslij(_nazwaKategorii, _kluczObcy, "0");
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, (int)Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary((int)Wejscie.IdUstawienia);

            if (dt == null)
                this.PobierzKategorie();

            var result = false;
            ErrMsg = string.Empty;
            bool save = true;

            string filter = string.Empty;
            // A DataTable.Select expression: no wildcards are added around the name, so LIKE
            // matches the whole name. Under DataTable's default case-insensitive comparison,
            // "Shoes" finds "shoes". The parent is compared as text because every column holds
            // strings.
            if (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
                filter = $"nazwa LIKE '{_nazwaKategorii.EscapeLikeValue()}' AND rodzic = '{Wejscie.Kategoria.IdRodzicaKategoriiSklepowej}'";
            else
                filter = $"nazwa LIKE '{_nazwaKategorii.EscapeLikeValue()}' AND rodzic = '{this.rootCategory}'";

            // Any match means no POST: the output takes the last matching row's id and parent, and
            // the method returns true.
            foreach (var row in this.dt.Select(filter))
            {
                save = false;
                result = true;
                Wyjscie.Kategoria.IdKategoriiSklepowej = row.Field<string>("id");
                Wyjscie.Kategoria.RodzicSklepowy = row.Field<string>("rodzic");
            }

            if (save)
            {
                //W przypadku braku kategorii głównej nie dodajemy kategorii
                if (this.rootCategory == 0)
                {
                    ErrMsg = "Brak kategorii głównej na sklepie. Eksport kategorii przerwany.";
                    return false;
                }

                int rodzic = 0;
                if (Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
                {
                    rodzic = (int)Wejscie.Kategoria.IdRodzicaKategoriiSklepowej;
                }
                else
                { 
                    rodzic = this.rootCategory;
                }

                prestashopSendCategories category = new prestashopSendCategories();
                prestashopCategory item = new prestashopCategory();
                item.name = new List<prestashopCategoryLanguage>();
                // Every localized field uses the same language id from the helper. link_rewrite is
                // the name's slug, meta_keywords the name with spaces turned into commas ("Red
                // shoes" becomes "Red,shoes"), and meta_description is empty.
                item.name.Add(new prestashopCategoryLanguage() { id = PrestaShopREST.GetLanguageId((int)Wejscie.IdUstawienia), Value = _nazwaKategorii });
                item.link_rewrite = new List<prestashopCategoryLanguage>();
                item.link_rewrite.Add(new prestashopCategoryLanguage() { id = PrestaShopREST.GetLanguageId((int)Wejscie.IdUstawienia), Value = _nazwaKategorii.GenerateSlug() });
                item.meta_keywords = new List<prestashopCategoryLanguage>();
                item.meta_keywords.Add(new prestashopCategoryLanguage() { id = PrestaShopREST.GetLanguageId((int)Wejscie.IdUstawienia), Value = _nazwaKategorii.Replace(" ", ",") });
                item.meta_description = new List<prestashopCategoryLanguage>();
                item.meta_description.Add(new prestashopCategoryLanguage() { id = PrestaShopREST.GetLanguageId((int)Wejscie.IdUstawienia), Value = string.Empty });
                item.meta_title = new List<prestashopCategoryLanguage>();
                item.meta_title.Add(new prestashopCategoryLanguage() { id = PrestaShopREST.GetLanguageId((int)Wejscie.IdUstawienia), Value = _nazwaKategorii });
                item.active = "1";
                // The category is sent active, non-root, under the chosen parent, with the
                // helper's shop id as its default shop.
                item.id_parent = new prestashopCategoryId_parent() { Value = rodzic};
                item.id_shop_default = PrestaShopREST.GetShopId((int)Wejscie.IdUstawienia).ToString();
                item.is_root_category = "0";

                category.category = new List<prestashopCategory>();
                category.category.Add(item);

                // Success needs a response whose first category has an id above 0; RodzicSklepowy
                // is then the parent that was sent, not one read back.
                prestashopSendCategories a = PrestaShopREST.DoRequest<prestashopSendCategories>((int)Wejscie.IdUstawienia, "categories", SendHelperREST.TypeREST.POST, category, true);
                int catId = 0;
                if (a != null && a.category.FirstOrDefault() != null)
                {
                    if (a.category.FirstOrDefault().id > 0)
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = a.category.FirstOrDefault().id.Value.ToString();
                        Wyjscie.Kategoria.RodzicSklepowy = rodzic.ToString();
                        catId = a.category.FirstOrDefault().id.Value;
                        result = true;
                    }
                }

                // catId stays 0 for a null response, an empty category list or a non-positive id,
                // and each reports the helper's ErrMsg.
                if (catId == 0)
                {
                    ErrMsg = "Opis: " + PrestaShopREST.ErrMsg;
                    result = false;
                }
            }

            return result;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        /// <summary>
        /// Builds the string-only table (id, nazwa, rodzic) that Wyslij filters. Sets rootCategory
        /// to the first item flagged is_root_category "1", or 0 when none is.
        /// </summary>
        private void PobierzKategorie()
        {
            dt = new DataTable("kategorie");

            DataColumn dc = new DataColumn("id", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("nazwa", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("rodzic", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            objekty.webserwis _webSerwis = new objekty.webserwis();

            List<prestashopCategory> items = PrestaShopREST.DoCollectionRequest<prestashop, prestashopCategory>((int)Wejscie.IdUstawienia, "categories?display=full", "categories", SendHelperREST.TypeREST.GET, null, true);

            rootCategory = items.Where(a => a.is_root_category == "1").Select(a => a.id.Value).FirstOrDefault();

            // A row that throws stops the loop and keeps the rows added so far; Wyslij clears
            // ErrMsg right after this call, so this message does not reach its result.
            try
            {
                foreach (prestashopCategory xCategory in items)
                {
                    DataRow row = dt.NewRow();
                    row["id"] = xCategory.id.ToString();
                    row["nazwa"] = xCategory.name.FirstOrDefault().Value.ToString();
                    row["rodzic"] = xCategory.id_parent.Value.ToString();
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd: " + ex.Message;
            }

            dt.AcceptChanges();
        }

        #endregion
    }
}
