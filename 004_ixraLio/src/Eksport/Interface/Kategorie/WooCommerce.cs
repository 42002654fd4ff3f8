/*
 * Reads and creates WooCommerce product categories through the shop's REST API. Pobierz fetches
 * the category list and writes it as the kategoria XML envelope, and it also copies rows into the
 * dt table when that table exists. PobierzKategorie creates dt with id, nazwa and rodzic string
 * columns and then calls Pobierz to fill it. The two Wyslij overloads that take a name use dt to
 * look for an existing category before sending a POST that creates one. The nested classes define
 * the JSON shape of a category, its image and the request wrapper.
 */
using ixraLio.ExtensionMethods;
using ixraLio.ExtensionMethods.DataTable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class WooCommerce : IKategorie
    {
        public input Wejscie
        {
            get;
            set;
        }
        public output Wyjscie
        {
            get;
            set;
        }

        public string ErrMsg
        {
            get;
            set;
        }
        /// <summary>
        /// Stays null until PobierzKategorie creates it. While it is null, Pobierz builds only the
        /// XML and no rows.
        /// </summary>
        private DataTable dt;


        public WooCommerce()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }
        /// <summary>
        /// Each call builds its own connection from ConnStrEmo, Login, Pwd and Url. A null list is
        /// reported as "no categories", while an empty list still produces an envelope with no
        /// entries.
        /// </summary>
        public bool Pobierz()
        {
            Shops.WooCommerceREST conn = new Shops.WooCommerceREST(this.Wejscie.ConnStrEmo);
            conn.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            conn.SetUrl(this.Wejscie.Url);

            this.ErrMsg = string.Empty;
            bool status = false;

            try
            {
                List<product_categories> productCategories = conn.DoListRequest<product_categories>("products/categories", SendHelperREST.TypeREST.GET, null);
                if (productCategories == null)
                {
                    ErrMsg = "Brak kategorii w sklepie.";
                    return false;
                }

                string XMLKat = "<koperta><webserwis>WooCommerce</webserwis><kategorie>";
                foreach (product_categories item in productCategories)
                {
                    // The format receives five values but uses only four placeholders: {3} takes
                    // the string "0", so poziom is always 0 and the trailing 1 is ignored. The
                    // name is inserted without encoding.
                    XMLKat += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", item.id, item.name, item.parent.ToString(), "0", 1);
                    if (dt != null)
                    {
                        // Ids and parents are stored as strings, matching the column types set in
                        // PobierzKategorie.
                        dt.Rows.Add(item.id.ToString(), item.name, item.parent.ToString());
                    }
                }

                XMLKat += "</kategorie></koperta>";

                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(XMLKat);

                status = true;
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu kategorii. Opis : " + ex.Message;
                status = false;
            }

            return status;


        }

        public bool Wyslij()
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        /// <summary>
        /// _kluczObcy is not read. This overload only checks top-level categories (rodzic = 0) and
        /// always creates at the top level. Finding an existing match is treated as a failure with
        /// a message, not as reuse.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            Shops.WooCommerceREST conn = new Shops.WooCommerceREST(this.Wejscie.ConnStrEmo);
            conn.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            conn.SetUrl(this.Wejscie.Url);

            if (dt == null)
            {
                Pobierz();
            }

            bool status = false;
            this.ErrMsg = string.Empty;

            ixraLio.objekty.webserwis web = new ixraLio.objekty.webserwis();
            bool isNew = true;

            if (dt != null && dt.Rows.Count > 0)
            {
                // The name goes through EscapeLikeValue before it is placed in the DataTable
                // filter. Every matching row marks the category as existing and sets the same
                // ErrMsg.
                foreach (DataRow dr in dt.Select(string.Format("nazwa LIKE '{0}' AND rodzic = 0", _nazwaKategorii.EscapeLikeValue()), string.Empty))
                {
                    isNew = false;
                    status = false;
                    this.ErrMsg = String.Format("Kategoria o takiej nazwie:{0} już istnieje.", _nazwaKategorii);
                }
            }

            if (isNew)
            {
                int parent = 0;
                CategoryProductAdd content = new CategoryProductAdd()
                {
                    product_category = new product_categories()
                };

                content.product_category.description = _nazwaKategorii;
                content.product_category.parent = parent;
                content.product_category.name = _nazwaKategorii;
                // The description repeats the name, and the slug is produced by GenerateSlug from
                // the name.
                content.product_category.slug = _nazwaKategorii.GenerateSlug();
                content.product_category.display = "default";
                CategoryProductAdd nowaKategoria = conn.DoRequest<CategoryProductAdd>("products/categories", SendHelperREST.TypeREST.POST, null, content);

                // Success needs a wrapper, an inner category and a positive id. Anything else is
                // treated as a failed creation.
                if (nowaKategoria != null && nowaKategoria.product_category != null && nowaKategoria.product_category.id > 0)
                {
                    this.Wyjscie.Kategoria.IdKategoriiSklepowej = nowaKategoria.product_category.id.ToString();

                    status = true;
                }
                else
                {
                    this.ErrMsg = string.Format("Odpowiedź serwera: {0}. {1}", conn.LastStatusCode, Environment.NewLine);

                    // The error text is built from the HTTP status and then from each code/message
                    // pair in the last response body, parsed with the product interface's Errors
                    // type.
                    Eksport.Interface.Produkt.WooCommerce.Errors errors = JsonConvert.DeserializeObject<Eksport.Interface.Produkt.WooCommerce.Errors>(Eksport.SendHelperREST.LastResponseBody);
                    foreach (Eksport.Interface.Produkt.WooCommerce.Error er in errors.errors)
                    {
                        this.ErrMsg += string.Format("Kod błędu:{0}. Opis: {1}. {2} ", er.code, er.message, Environment.NewLine);
                    }

                    status = false;
                }
            }
            return status;
        }

        /// <summary>
        /// _kluczObcy and _rodzic are not read; the parent comes from Wejscie.Kategoria. Unlike the
        /// two-argument overload, a match here counts as success: the existing id and parent are
        /// copied to Wyjscie.Kategoria and nothing is posted.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            Shops.WooCommerceREST conn = new Shops.WooCommerceREST(this.Wejscie.ConnStrEmo);
            conn.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            conn.SetUrl(this.Wejscie.Url);

            if (dt == null)
            {
                // Fills dt only when it has not been created yet. Later calls on the same instance
                // reuse the existing rows.
                this.PobierzKategorie(conn);
            }

            bool status = false;
            this.ErrMsg = string.Empty;

            ixraLio.objekty.webserwis web = new ixraLio.objekty.webserwis();
            bool isNew = true;

            string filter = string.Empty;
            // The filter depends on the parent. For example, with parent 12 and the name Buty it
            // becomes nazwa LIKE 'Buty' AND rodzic = '12'. With no parent (0 or less) the value
            // compared is '0'.
            if (this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
            {
                filter = string.Format("nazwa LIKE '{0}' AND rodzic = '{1}'", _nazwaKategorii.EscapeLikeValue(), this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej);
            }
            else
            {
                filter = string.Format("nazwa LIKE '{0}' AND rodzic = '0'", _nazwaKategorii.EscapeLikeValue());
            }

            foreach (DataRow dr in dt.Select(filter, string.Empty))
            {
                isNew = false;
                status = true;
                this.Wyjscie.Kategoria.IdKategoriiSklepowej = dr.Field<string>("id");
                this.Wyjscie.Kategoria.RodzicSklepowy = dr.Field<string>("rodzic");
            }

            if (isNew)
            {
                int parent = 0;
                // A parent id of 0 or less leaves parent at 0, so the new category is created at
                // the top level.
                if (this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej > 0)
                {
                    parent = (int)this.Wejscie.Kategoria.IdRodzicaKategoriiSklepowej;
                }

                CategoryProductAdd content = new CategoryProductAdd()
                {
                    product_category = new product_categories()
                };

                content.product_category.description = _nazwaKategorii;
                content.product_category.parent = parent;
                content.product_category.name = _nazwaKategorii;
                content.product_category.slug = _nazwaKategorii.GenerateSlug();
                content.product_category.display = "default";
                CategoryProductAdd nowaKategoria = conn.DoRequest<CategoryProductAdd>("products/categories", SendHelperREST.TypeREST.POST, null, content);

                if (nowaKategoria != null && nowaKategoria.product_category != null && nowaKategoria.product_category.id > 0)
                {
                    this.Wyjscie.Kategoria.IdKategoriiSklepowej = nowaKategoria.product_category.id.ToString();
                    // Only this overload writes the parent back, as the int that was sent in the
                    // POST.
                    this.Wyjscie.Kategoria.RodzicSklepowy = parent.ToString();

                    status = true;
                }
                else
                {
                    // On failure the connection's own ErrMsg is used, not the parsed response
                    // body.
                    this.ErrMsg = "Opis: " + conn.ErrMsg;
                    status = false;
                }
            }
            return status;
        }

        /// <summary>
        /// The columns must exist before Pobierz runs, because Pobierz adds rows only to a non-null
        /// dt. AcceptChanges at the end marks the loaded rows as unchanged.
        /// </summary>
        private void PobierzKategorie(Shops.WooCommerceREST conn)
        {
            dt = new DataTable("kategorie");
            DataColumn dc = new DataColumn("id", typeof(string));
            dt.Columns.Add(dc);

            dc = new DataColumn("nazwa", typeof(string));
            dt.Columns.Add(dc);

            dc = new DataColumn("rodzic", typeof(string));
            dt.Columns.Add(dc);

            ixraLio.objekty.webserwis web = new ixraLio.objekty.webserwis();

            try
            {
                this.Pobierz();
            }
            catch (Exception e)
            {
                this.ErrMsg = "Błąd: " + e.Message;
            }

            dt.AcceptChanges();
        }

        /// <summary>
        /// Serialized with Newtonsoft.Json. NullValueHandling.Ignore drops only null references, so
        /// the int fields id, parent and count are always written, as 0 on a new category.
        /// </summary>
        public class product_categories
        {
            /// <summary>
            /// This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int id { get; set; }
            /// <summary>
            /// Category name.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string name { get; set; }
            /// <summary>
            /// This field can't be set on resource creation, update it with PATCH method. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string slug { get; set; }
            /// <summary>
            /// The ID for the parent of the resource.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int parent { get; set; }
            /// <summary>
            /// This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string description { get; set; }
            /// <summary>
            /// This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string display { get; set; }
            /// <summary>
            /// his field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public Image image { get; set; }
            /// <summary>
            /// The number of published products for the resource. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int count { get; set; }
        }
        /// <summary>
        /// Every field is nullable, so a category without an image data block leaves them null.
        /// </summary>
        public class Image
        {
            /// <summary>
            /// Image ID. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int? id { get; set; }
            /// <summary>
            /// The date the image was created, in the site's timezone. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public DateTime? date_created { get; set; }
            /// <summary>
            /// The date the image was created, as GMT. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public DateTime? date_created_gmt { get; set; }
            /// <summary>
            /// The date the image was last modified, in the site's timezone. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public DateTime? date_modified { get; set; }
            /// <summary>
            /// The date the image was last modified, as GMT. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public DateTime? date_modified_gmt { get; set; }
            /// <summary>
            /// Image URL. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string src { get; set; }
            /// <summary>
            /// Image name. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string name { get; set; }
            /// <summary>
            /// Image alternative text. This field is read-only.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string alt { get; set; }
        }
        /// <summary>
        /// Serves as both the POST body and the parsed response, with the category placed under
        /// product_category.
        /// </summary>
        public class CategoryProductAdd
        {
            public product_categories product_category { get; set; }
        }
    }
}
