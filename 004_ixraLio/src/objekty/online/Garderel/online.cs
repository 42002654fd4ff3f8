/*
 * Pulls categories, manufacturers and products from a GraphQL shop endpoint and saves each set to
 * a file as JSON. Each Get method first calls GetAuthGraphQL, which trades the stored login and
 * password for a customer token kept in _token. The method then sets that token as a Bearer
 * Authorization header on the static SendHelperREST helper and POSTs its query. Success is read
 * from SendHelperREST.LastResponseBody and LastStatusCode, which hold the latest call's values, so
 * each check must follow its own POST with no other request in between. A Get method returns true
 * only after writing a non-empty list.
 */
using ixraLio.Eksport;
using ixraLio.objekty.online.Garderel.GraphQL.Output.Kategorie;
using ixraLio.objekty.online.Garderel.GraphQL.Output.Producenci;
using ixraLio.objekty.online.Garderel.GraphQL.Output.Produkty;
using ixraLio.objekty.online.Garderel.GraphQL.Output.Token;
using ixraLio.objekty.online.Tim.Request;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Garderel
{
    /// <summary>
    /// Client for the Garderel GraphQL endpoint: each Get method signs in again, queries, and
    /// writes the result as JSON to the given file.
    /// </summary>
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }


        // Zmienne
        private string _username = string.Empty;
        private string _password = string.Empty;
        /// <summary>
        /// Replaced by every GetAuthGraphQL call. It is set from a good reply and emptied on a null
        /// result or an exception. A non-null reply that fails the status check leaves it as it
        /// was.
        /// </summary>
        public string _token = string.Empty;

        // Endpoint
        public static string Endpoint = "https://hurtownia.garderel.pl/graphql";

        // Konstruktory
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Login and password are read once and reused by every sign-in.
            this._username = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginGarderel", true, Conn);
            this._password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdGarderel", true, Conn);
        }


        // Autoryzacja
        public void GetAuthGraphQL()
        {
            // Nothing is returned; the outcome shows only in _token, which the Get methods then
            // put into the Authorization header.
            try
            {
                // Request
                Input input = new Input
                {
                    operationName = null,
                    query = "mutation { generateCustomerToken(email: " + JsonConvert.ToString(_username) + " password: " + JsonConvert.ToString(_password) + ") { token } }",
                    variables = null,
                };
                // The credentials above pass through JsonConvert.ToString, which adds the
                // surrounding quotes and escapes the content. A password a"b therefore enters the
                // query as "a\"b" and can't close the GraphQL string early.
                string json = JsonConvert.SerializeObject(input);
                string result = ixraLio.Eksport.SendHelperREST.POST(Endpoint, SendHelperREST.Type.JSON, json, "utf-8", true, true, "", 0);

                // A null result empties the token, so the next query goes out with a bare "Bearer
                // " header.
                if (result == null)
                {
                    _token = string.Empty;
                }
                else if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelperREST.LastResponseBody) && ixraLio.Eksport.SendHelperREST.LastStatusCode == 200)
                {
                    // Wyciąganie
                    Token _token_new = JsonConvert.DeserializeObject<Token>(result);
                    // If any level down to token is missing, the previous token stays in place.
                    if (_token_new != null && _token_new.data != null && _token_new.data.generateCustomerToken != null && !string.IsNullOrWhiteSpace(_token_new.data.generateCustomerToken.token))
                    {
                        this._token = _token_new.data.generateCustomerToken.token;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as unparsable JSON, empties the token.
                _token = string.Empty;
            }
        }

        // Kategorie
        public bool GetKategorie(string _file)
        {
            // Fetches the whole category tree in one request and writes the top-level list, with
            // children nested inside, to _file. There is no try/catch, so request, parsing and
            // write errors reach the caller, unlike in GetProducenci and GetGarderelProdukty.
            bool result = false;
            GetAuthGraphQL();
            
            List<Categorylist> _kategorie = new List<Categorylist>();

            // The query nests children six levels below the top, matching Categorylist down to
            // Child5; deeper categories aren't requested.
            Input kategorie = new Input
            {
                operationName = null,
                query =
                " { categoryList(filters: {}) " +
                Environment.NewLine +
                "{    id name children    {       id name children        {           id name children            {               id name children                {                   id name children                    {                       id name children {id name}                    }                }            }        }    } }}",
                
                variables = null,
            };

            // Set after GetAuthGraphQL so the header carries whatever _token holds after that
            // sign-in attempt.
            ixraLio.Eksport.SendHelperREST.SetHeader("Authorization", $"Bearer {this._token}");
            string kategorieResult = ixraLio.Eksport.SendHelperREST.POST(Endpoint, SendHelperREST.Type.JSON, JsonConvert.SerializeObject(kategorie), "utf-8", true, true, "", 0);
            // Checks the static status of the POST just above, not that of the sign-in.
            if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelperREST.LastResponseBody) && ixraLio.Eksport.SendHelperREST.LastStatusCode == 200)
            {
                GraphQL.Output.Kategorie.Kategorie categories = JsonConvert.DeserializeObject<GraphQL.Output.Kategorie.Kategorie>(kategorieResult);
                if(categories != null && categories.data != null && categories.data.categoryList != null && categories.data.categoryList.Count() > 0)
                {
                    _kategorie.AddRange(categories.data.categoryList);
                }
            }

            // On an empty result nothing is written, any existing _file stays as it was, and false
            // is returned.
            if (_kategorie != null && _kategorie.Count() > 0)
            {
                File.WriteAllText(_file, JsonConvert.SerializeObject(_kategorie));
                result = true;
            }

            return result;
        }

        // Producenci
        public bool GetProducenci(string _file)
        {
            // Loads the options of the manufacturer attribute and saves their label/value pairs to
            // _file. Only the first returned item's options are taken. If those options are null,
            // AddRange throws and the catch turns that into false.
            bool result = false;
            GetAuthGraphQL();

            List<Attribute_Options> _producenci = new List<Attribute_Options>();
            try
            {
                Input producenci = new Input
                {
                    operationName = null,
                    query = "{ customAttributeMetadata(attributes: { attribute_code: \"manufacturer\", entity_type: \"catalog_product\" }) {   " +
                   Environment.NewLine +
                    " items { attribute_options { label value }" + Environment.NewLine + "} "+ Environment.NewLine + "}"+ Environment.NewLine + "}",
                    variables = null,
                };

                ixraLio.Eksport.SendHelperREST.SetHeader("Authorization", $"Bearer {this._token}");
                // NullValueHandling.Ignore drops the null operationName and variables from the
                // body, whereas the sign-in and category requests send them as null.
                string ProducenciResult = ixraLio.Eksport.SendHelperREST.POST(Endpoint, SendHelperREST.Type.JSON, JsonConvert.SerializeObject(producenci, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), "utf-8", true, true, "", 0);
                if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelperREST.LastResponseBody) && ixraLio.Eksport.SendHelperREST.LastStatusCode == 200)
                {
                    Producenci manufacturer = JsonConvert.DeserializeObject<Producenci>(ProducenciResult);
                    if (manufacturer != null && manufacturer.data != null && manufacturer.data.customAttributeMetadata != null && manufacturer.data.customAttributeMetadata.items != null && manufacturer.data.customAttributeMetadata.items.Count() > 0)
                    {
                        _producenci.AddRange(manufacturer.data.customAttributeMetadata.items.FirstOrDefault().attribute_options);
                    }
                }

                if (_producenci != null && _producenci.Count() > 0)
                {
                    File.WriteAllText(_file, JsonConvert.SerializeObject(_producenci));
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        // Pobieranie produktów
        public bool GetGarderelProdukty(string _file)
        {
            // Pages through the product search 500 at a time and writes the collected items as one
            // JSON array. For example, 1200 products come as 500, 500 and 200 on pages 1 to 3; the
            // page of 200 ends the loop and 1200 items are saved.
            bool result = false;
            int _page = 1;
            // Size of the last good page. Because it starts at 0, a failure on page 1 ends the
            // loop at once with nothing written.
            int _ilosc = 0;
            // Failed tries of the current page; a failed page is asked for once more, then the
            // download stops.
            int _proby = 0;

            GetAuthGraphQL();
            List<GraphQL.Output.Produkty.Item> AllItems = new List<GraphQL.Output.Produkty.Item>();
            do
            {
                // Trace: page 2 succeeds, then page 3 fails (_proby 1), is retried and fails again
                // (_proby 2), and the loop ends keeping pages 1 and 2.
                _proby++;
                try
                {
                    // Utwórz cały requestbody
                    Input request = new Input
                    {
                        operationName = null,
                        query = "{ products(search: \"\", pageSize: 500, currentPage: " + _page.ToString() + ") {   " + Environment.NewLine +
                        "total_count " + Environment.NewLine +
                        "page_info { page_size current_page } " + Environment.NewLine +
                        "items {     " + Environment.NewLine +
                        "id     " + Environment.NewLine +
                        "sku     " + Environment.NewLine +
                        "name      " + Environment.NewLine +
                        "description {       html }     " + Environment.NewLine +
                        "short_description {       html }    " + Environment.NewLine +
                        "categories {       id       name   path  path_in_store }      " + Environment.NewLine +
                        "catalog_number " + Environment.NewLine +
                        "manufacturer price_range {   minimum_price {   regular_price {   value currency } individual_price { net gross currency } }  }" + Environment.NewLine +
                        "media_gallery {       url       label       position     }     " + Environment.NewLine +
                        "stock_status " + Environment.NewLine +
                        "price_tiers { quantity }" + Environment.NewLine +
                        "stock_availability { in_stock in_stock_real } " + Environment.NewLine +
                        "... on PhysicalProductInterface { weight } " + Environment.NewLine +
                        " } " + Environment.NewLine +
                        "}" + Environment.NewLine +
                        "}",
                        variables = null,
                    };

                    // Ustaw token
                    ixraLio.Eksport.SendHelperREST.SetHeader("Authorization", $"Bearer {this._token}");
                    // pageSize 500 in the query must match the 500 in the loop condition. If
                    // either is changed alone, the first page's count won't equal the other and
                    // the loop ends after it.
                    string GarderelResult = ixraLio.Eksport.SendHelperREST.POST(Endpoint, SendHelperREST.Type.JSON, JsonConvert.SerializeObject(request, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), "utf-8", true, true, "", 0);
                    if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelperREST.LastResponseBody) && ixraLio.Eksport.SendHelperREST.LastStatusCode == 200)
                    {
                        GraphQL.Output.Produkty.Produkty product = JsonConvert.DeserializeObject<GraphQL.Output.Produkty.Produkty>(GarderelResult);
                        if (product != null && product.data != null && product.data.products != null && product.data.products.items != null && product.data.products.items.Count() > 0)
                        {
                            _ilosc = product.data.products.items.Count();
                            AllItems.AddRange(product.data.products.items);
                            // The page advances only after a successful page, so a failed page is
                            // asked for again, once.
                            _page++;
                            _proby = 0;
                        }
                        else if (product != null && product.errors != null && product.errors.Count() > 0)
                        {
                            // GraphQL errors are treated as an expired token: it signs in again
                            // and repeats the same page once, because _ilosc still holds 500 from
                            // the last full page.
                            GetAuthGraphQL();
                        }
                        else
                        {
                            // A 200 reply with no items and no errors is the normal end after a
                            // last page of exactly 500; 1000 products take three requests.
                            _ilosc = 0;
                        }
                    }
                    else
                    {
                        // A non-200 reply also triggers a new sign-in and, with _ilosc still at
                        // 500, one retry of the same page.
                        GetAuthGraphQL();
                    }
                }
                catch (Exception)
                {
                    // An exception leaves _ilosc and _page unchanged, so after a full page the
                    // same page is tried once more.
                    result = false;
                }
            } while (_ilosc == 500 && _proby < 2);

            // Whatever was gathered is written even when the loop stopped on a failure, so a
            // partial list still returns true.
            if(AllItems != null && AllItems.Count() > 0)
            {
                File.WriteAllText(_file, JsonConvert.SerializeObject(AllItems));
                result = true;
            }

            return result;
        }

        // Check
        public bool GetCheck()
        {
            // Uses the manufacturer download as the access test. The temp file, created empty by
            // GetTempFileName, is deleted afterwards whatever the result.
            string tempFile = Path.GetTempFileName();
            bool result = GetProducenci(tempFile);
            File.Delete(tempFile);
            return result;
        }
    }
}
