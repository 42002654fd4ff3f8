using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.Shopify.Products;
using ixraLio.Eksport.Shops.Response.Shopify.CreateProduct;
using ixraLio.Eksport.Shops.Response.Shopify.Retrieve;
using ixraLio.Eksport.Shops.Response.Shopify.Search;
using ixraLio.Eksport.Interface.Login;
using ixraLio.Eksport.Interface.Status;
using ixraLio.ExtensionMethods;
using ixraLio.Eksport.Shops.Request.Shopify.GraphQL;
using ixraLio.Eksport.Shops.Response.Shopify.GraphQL;
using ixraLio.Eksport.Shops.Request.Shopify.InventoryItem;
using ixraLio.Eksport.Shops.Response.Shopify.InventoryItem;
using ixraLio.Eksport.Shops.Response.Shopify.PriceGraphQL;
using ixraLio.Eksport.Shops.Request.Shopify.GraphQL.Qty;
using ixraLio.Eksport.Shops.Response.Shopify.GraphQL.Qty;
using ixraLio.Eksport.Shops.Request.Shopify.GraphQL.Price;
using ixraLio.Eksport.Shops.Response.Shopify.GraphQL.Price;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal class Shopify : ixraLio.Eksport.Interface.Produkt.IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }
        public List<Warehouse> CacheLocations { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public String szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        private bool lookupFailed;
        private long variantId;

        public Shopify()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        private Eksport.Shops.Response.Shopify.Search.Product GetProduct(String sku, ixraLio.Eksport.Shops.Shopify Conn)
        {
            Eksport.Shops.Response.Shopify.Search.Product result = null;
            lookupFailed = false;
            variantId = 0;

            try
            {
                var query = $"{{ productVariants(first: 1, query:\"sku:\\\"{sku.Replace("\\", "\\\\").Replace("\"", "\\\"")}\\\"\") {{" +
                             "    edges {" +
                             "      node {" +
                             "    id" +
                            "   sku" +
                            "   product {" +
                            "      id" +
                            "   title" +
                            "       }" +
                            "      }" +
                            "    }" +
                            " }}";

                // Utworzenie zapytania
                var jsonPayload = new Eksport.Shops.Response.Shopify.GraphQL.Query
                {
                    query = query
                };
                Eksport.Shops.Response.Shopify.Search.Products jsonResponse = Conn.DoRequest<Eksport.Shops.Response.Shopify.Search.Products>("graphql.json", SendHelperREST.TypeREST.POST, jsonPayload, "2025-07");
                if (Conn.LastStatusCode != 200 || jsonResponse?.data?.productVariants?.edges == null)
                    lookupFailed = true;

                if (Conn.LastStatusCode == 200 && jsonResponse != null && jsonResponse.data != null && jsonResponse.data.productVariants != null && jsonResponse.data.productVariants.edges != null && jsonResponse.data.productVariants.edges.Length > 0)
                {
                    foreach (var item in jsonResponse.data.productVariants.edges)
                    {
                        if (item.node?.sku != null && item.node.sku.ToLower() == sku.ToLower())
                        {
                            result = item.node.product;
                            long.TryParse(item.node.id?.Replace("gid://shopify/ProductVariant/", ""), out variantId);
                        }
                    }
                }
            }
            catch (Exception) { lookupFailed = true; }

            return result;
        }

        private long GUIDToID(string guid)
        {
            long result = 0;
            long.TryParse(guid.Replace("gid://shopify/Product/", ""), out result);
            return result;
        }

        public bool Dokladna()
        {
            Boolean wynik = true;
            try
            {
                ixraLio.Eksport.Shops.Shopify Conn = new ixraLio.Eksport.Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);
                Boolean czyPromo = false;
                long id = 0;
                var p = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Conn);
                if (p == null && lookupFailed)
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy wyszukiwaniu produktu: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Kod błędu: {Conn.LastStatusCode}.", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Warning });
                    return false;
                }
                if (p != null)
                {
                    id = GUIDToID(p.id);
                }
                                Eksport.Shops.Request.Shopify.Products.Product jsonPayload = new Eksport.Shops.Request.Shopify.Products.Product();
                Eksport.Shops.Response.Shopify.CreateProduct.NewProduct jsonResponse = null;
                if (id == 0)
                {   
                    jsonPayload.product = new ProductProperties{ 
                        title = Wejscie.Produkt.Opis.p_Nazwa,
                        body_html = Wejscie.Produkt.Opis.p_Opis, 
                        vendor = Wejscie.Produkt.Wlasciwosci.NazwaProducenta,
                        status = Wejscie.Produkt.Stan.p_Widok ? "active" : "draft"
                    };
                    if (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                    {
                        foreach (var item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                        {
                        }
                    }
                    else
                    {
                        jsonPayload.product.variant = new Eksport.Shops.Request.Shopify.Products.Variant {
                            price = Wejscie.Produkt.Cena.Brutto.p_Cena,
                            sku = Wejscie.Produkt.Wlasciwosci.p_PN,
                            barcode = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy
                        };
                    }

                    jsonResponse = Conn.DoRequest<Eksport.Shops.Response.Shopify.CreateProduct.NewProduct>("products.json", SendHelperREST.TypeREST.POST, jsonPayload, "2025-07");
                    if (Conn.LastStatusCode == 201 && jsonResponse != null && jsonResponse.product != null && jsonResponse.product.id > 0)
                    {
                        id = jsonResponse.product.id;
                        var item = new ProduktOutPut();
                        item.Paczka = Wejscie.Opcje.PaczkaSK;
                        item.Sklep = Wejscie.IdUstawienia;
                        item.IdSklepu = id;
                        item.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                        item.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                        item.DBName = Wejscie.DBName;
                        item.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                        item.Data = DateTime.Now;
                        item.Status = true;
                        item.Cena = czyPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                        item.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                        item.IdAtrybutu = 0;
                        item.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                        item.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                        Wyjscie.Produkty.Add(item);
                        wynik = true;
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy dodawaniu produktu: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Opis błędu: {Conn.LastRequestResponse}.", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Warning });
                        wynik = false;
                    }
                }
                else
                {
                    jsonPayload = new Eksport.Shops.Request.Shopify.Products.Product();
                    jsonPayload.product = new ProductProperties { id = id, title = Wejscie.Produkt.Opis.p_Nazwa};

                    if (Wejscie.Opcje.CzyAktualizowac.Opis)
                    {
                        jsonPayload.product.body_html = Wejscie.Produkt.Opis.p_Opis;
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.Producent)
                    {
                        jsonPayload.product.vendor = Wejscie.Produkt.Wlasciwosci.NazwaProducenta;
                    }

                    if (Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
                    {
                        jsonPayload.product.status = Wejscie.Produkt.Stan.p_Widok ? "active" : "draft";
                    }

                    if (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                    {
                        foreach (var item in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                        {
                        }
                    }
                    else
                    {
                        // The id of the variant found by SKU, so the update changes it instead of replacing it.
                        jsonPayload.product.variant = new Eksport.Shops.Request.Shopify.Products.Variant { id = variantId > 0 ? variantId : (long?)null, sku = Wejscie.Produkt.Wlasciwosci.p_PN, barcode = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy };

                        if (Wejscie.Opcje.CzyAktualizowac.Cena)
                        {
                            jsonPayload.product.variant.price = Wejscie.Produkt.Cena.Brutto.p_Cena;
                        }

                        if (Wejscie.Opcje.CzyAktualizowac.EAN)
                        {
                            jsonPayload.product.variant.barcode = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                        }
                    }
                    

                    jsonResponse = Conn.DoRequest<Eksport.Shops.Response.Shopify.CreateProduct.NewProduct>($"products/{id}.json", SendHelperREST.TypeREST.PUT, jsonPayload, "2025-07");
                    if (Conn.LastStatusCode == 200 && jsonResponse != null && jsonResponse.product != null && jsonResponse.product.id > 0)
                    {
                        id = jsonResponse.product.id;
                        var item = new ProduktOutPut();
                        item.Paczka = Wejscie.Opcje.PaczkaSK;
                        item.Sklep = Wejscie.IdUstawienia;
                        item.IdSklepu = id;
                        item.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                        item.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                        item.DBName = Wejscie.DBName;
                        item.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                        item.Data = DateTime.Now;
                        item.Status = true;
                        item.Cena = czyPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                        item.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                        item.IdAtrybutu = 0;
                        item.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                        item.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                        Wyjscie.Produkty.Add(item);
                        wynik = true;
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy aktualizacji produktu: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Opis błędu: {Conn.LastRequestResponse}.", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Warning });
                        wynik = false;
                    }
                }

                if (wynik && !Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                {
                    Eksport.Shops.Request.Shopify.InventoryItem.Update jsonQ = new Shops.Request.Shopify.InventoryItem.Update();
                    jsonQ.inventory_item = new Shops.Request.Shopify.InventoryItem.Inventory_Item();
                    jsonQ.inventory_item.id = jsonResponse.product.variants[0].inventory_item_id;
                    jsonQ.inventory_item.sku = Wejscie.Produkt.Wlasciwosci.p_PN;
                    jsonQ.inventory_item.cost = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
                    jsonQ.inventory_item.tracked = true;

                    Shops.Response.Shopify.InventoryItem.Update jsonAttributeProductStockResponse = Conn.DoRequest<Shops.Response.Shopify.InventoryItem.Update>($"inventory_items/{jsonResponse.product.variants[0].inventory_item_id}.json", SendHelperREST.TypeREST.PUT, jsonQ, "2025-07");

                    bool czyDostepnosc = !string.IsNullOrEmpty(Wejscie.Produkt.Stan.p_CzasDostepnosci)
                                && Wejscie.Produkt.Stan.p_CzasDostepnosci.Trim() != "0";
                    long mainLocationId = czyDostepnosc
                        ? long.Parse(Wejscie.Produkt.Stan.p_CzasDostepnosci.Trim())
                        : Wejscie.MagazynId;

                    string inventoryItemGid = $"gid://shopify/InventoryItem/{jsonResponse.product.variants[0].inventory_item_id}";
                    var qtys = new List<InventorySetQuantity>
                    {
                        new InventorySetQuantity
                        {
                            inventoryItemId = inventoryItemGid,
                            locationId = $"gid://shopify/Location/{mainLocationId}",
                            quantity = (int)Wejscie.Produkt.Stan.Ilosc    // <-- nowa ilość dla głównej lokacji
                        }
                    };
                    if (czyDostepnosc)
                    {
                        foreach (var w in GetLocations())
                        {
                            if (w.Id != mainLocationId)
                            {
                                qtys.Add(new InventorySetQuantity
                                {
                                    inventoryItemId = inventoryItemGid,
                                    locationId = $"gid://shopify/Location/{w.Id}",
                                    quantity = 0
                                });
                            }
                        }
                    }

                    if (!WyslijStanyChunk(Conn, qtys))
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy aktualizacji stanów: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Kod błędu: {Conn.LastStatusCode}.", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = string.Empty, Type = EventType.Error });
                    }
                }

            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy produkcie: {Wejscie.Produkt.Opis.p_Nazwa} [{Wejscie.Produkt.Wlasciwosci.p_PN}]. Opis błędu: {e.Message}.", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = e.Message, Type = EventType.Error });
                wynik = false;
            }

            return wynik;
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            var locations = GetLocations();
            List<DictionaryShop> _obj = new List<DictionaryShop>();
            return _obj;
        }
        private List<Warehouse> GetLocations()
        {
            if (CacheLocations == null || CacheLocations.Count == 0)
            {
                var Conn = new ixraLio.Eksport.Interface.Login.Shopify() {  Wejscie = Wejscie };
                CacheLocations = Conn.GetWarehouse();

                if (CacheLocations == null)
                    CacheLocations = new List<Warehouse>();
            }
            return CacheLocations;
        }

        private void AddInventoryQtys( 
            List<InventorySetQuantity> qtys,
            long inventoryItemId,
            int qty,
            string targetLoc)
        {
            qtys.Add(new InventorySetQuantity
            {
                quantity = qty,
                inventoryItemId = $"gid://shopify/InventoryItem/{inventoryItemId}",
                locationId = "gid://shopify/Location/" + targetLoc
            });

            foreach (var w in GetLocations())
            {
                if (w.Id.ToString() != targetLoc)
                {
                    qtys.Add(new InventorySetQuantity
                    {
                        quantity = 0,
                        inventoryItemId = $"gid://shopify/InventoryItem/{inventoryItemId}",
                        locationId = $"gid://shopify/Location/{w.Id}"
                    });
                }
            }
        }

        private bool TryGetQuantityIndex(string[] field, out int idx)
        {
            idx = -1;
            if (field == null) return false;
            for (int i = 0; i < field.Length - 1; i++)
            {
                if (field[i] == "quantities")
                    return int.TryParse(field[i + 1], out idx);
            }
            return false;
        }

        private bool InventoryActivate(
            ixraLio.Eksport.Shops.Shopify Conn,
            string inventoryItemGid,
            string locationGid,
            int available)
        {
            var vars = new InventoryActivateVariables
            {
                inventoryItemId = inventoryItemGid,
                locationId = locationGid,
                available = available          // ustaw startówkę
            };

            const string q = @"
                        mutation Activate($inventoryItemId: ID!, $locationId: ID!, $available: Int) {
                          inventoryActivate(inventoryItemId: $inventoryItemId, locationId: $locationId, available: $available) {
                            inventoryLevel { id }
                            userErrors { field message }
                          }
                        }";

            var payload = new ActivateQuery { query = q, variables = vars };
            var resp = Conn.DoRequest<InventoryActivateResponse>("graphql.json", SendHelperREST.TypeREST.POST, payload, "2025-07");

            return Conn.LastStatusCode == 200 &&
                   resp?.data?.inventoryActivate != null &&
                   (resp.data.inventoryActivate.userErrors == null || resp.data.inventoryActivate.userErrors.Count == 0);
        }

        private bool WyslijStanyChunk(ixraLio.Eksport.Shops.Shopify Conn, List<InventorySetQuantity> chunk)
        {
            var vars = new InventorySetQuantitiesVariables
            {
                input = new InventorySetQuantitiesInput
                {
                    name = "available",
                    reason = "correction",
                    ignoreCompareQuantity = true,
                    quantities = chunk
                }
            };

            const string q = @"
                                        mutation InventorySet($input: InventorySetQuantitiesInput!) {
                                          inventorySetQuantities(input: $input) {
                                            userErrors { field message }
                                            inventoryAdjustmentGroup {
                                              createdAt
                                              reason
                                              changes { name delta }
                                            }
                                          }
                                        }";

            var payload = new Eksport.Shops.Response.Shopify.GraphQL.Qty.Query { query = q, variables = vars };
            var resp = Conn.DoRequest<InventorySetQuantitiesResponse>(
                          "graphql.json", SendHelperREST.TypeREST.POST, payload, "2025-07");

            bool success = Conn.LastStatusCode == 200 &&
                           resp?.data?.inventorySetQuantities != null;

            var errors = resp?.data?.inventorySetQuantities?.userErrors;

            // Spróbuj naprawić błędy "not stocked" (aktywacja lokacji dla danego inventory item)
            if (success && errors != null && errors.Count > 0)
            {
                var remaining = new List<Eksport.Shops.Response.Shopify.GraphQL.Qty.UserError>();
                bool anyFixed = false;

                foreach (var ue in errors)
                {
                    bool isNotStocked =
                        ue?.message != null &&
                        ue.message.IndexOf("not stocked",
                                           StringComparison.OrdinalIgnoreCase) >= 0;

                    int qIndex = -1;
                    bool hasIndex = isNotStocked &&
                                    TryGetQuantityIndex(ue.field, out qIndex) &&
                                    qIndex >= 0 && qIndex < chunk.Count;

                    if (!(isNotStocked && hasIndex))
                    {
                        // Inny błąd albo nie da się wyciągnąć indeksu → zostaw
                        remaining.Add(ue);
                        continue;
                    }

                    var item = chunk[qIndex];

                    if (InventoryActivate(Conn,
                                          item.inventoryItemId,
                                          item.locationId,
                                          item.quantity)) 
                    {
                        anyFixed = true;
                    }
                    else
                    {
                        remaining.Add(ue);  // nie udało się aktywować → zostaw błąd
                    }
                }

                errors = remaining;

                // Jeśli aktywowaliśmy przynajmniej jedną pozycję i nie ma już błędów – retry całego chunka
                if (anyFixed && remaining.Count == 0)
                {
                    resp = Conn.DoRequest<InventorySetQuantitiesResponse>(
                               "graphql.json", SendHelperREST.TypeREST.POST, payload, "2025-07");

                    success = Conn.LastStatusCode == 200 &&
                              resp?.data?.inventorySetQuantities != null;

                    errors = resp?.data?.inventorySetQuantities?.userErrors;
                }
            }

            // Sukces, jeśli po ewentualnych próbach nie ma już userErrors
            return success && (errors == null || errors.Count == 0);
        }

        public List<ShopStatus> OtherSKU() {
            List<ShopStatus> _obj = new List<ShopStatus>();
            _obj.Clear();
            return _obj;
        }
		
		public bool SetAtrybut()
        {
            return true;
        }

        public DataSet PobierzProdukty()
        {
            DataSet _ds = ProduktyPomoc.GetDS();
            var Conn = new ixraLio.Eksport.Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);

            var tempData = new List<ixraLio.Eksport.Shops.Products.Shopify.Product>();

            // Paginacja kursorowa Shopify – 250/stronę
            string endpoint = "products.json?limit=250";

            if (!string.IsNullOrEmpty(szukajNazwa) && szukajCo == czegoSzukac.nazwa)
            {
                endpoint += $"&title={Uri.EscapeDataString(szukajNazwa)}";
            }

            do
            {
                var products = Conn.DoRequest<Eksport.Shops.Products.Shopify.Products>(endpoint, SendHelperREST.TypeREST.GET, null, "2025-07");
                if (Conn.LastStatusCode != (int)HttpStatusCode.OK || products?.products == null)
                {
                    if (Conn.LastStatusCode == 200)
                        break; // Brak kolejnych rekordów bez błędu
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd podczas pobierania produktów ze sklepu. Kod odpowiedzi: {Conn.LastStatusCode}",
                        Type = EventType.Warning,
                        ShopId = Wejscie.IdUstawienia
                    });
                    break;
                }

                tempData.AddRange(products.products);

                // Odczyt URL-a następnej strony z nagłówka Link
                endpoint = Conn.BuildNextEndpointFromLinkHeader(Conn.LastResponseHeader);
            } while (!string.IsNullOrEmpty(endpoint));

            foreach (var _product in tempData)
            {
                try
                {
                    var variants = _product.variants ?? new Eksport.Shops.Products.Shopify.Variant[0];
                    var mainVariant = variants.FirstOrDefault();
                    bool czyWariant = variants.Length > 1;

                    // VAT: jeśli zmienna variantTaxable==false -> 0 % inaczej 23 %
                    decimal vat = (mainVariant == null || mainVariant.taxable) ? 23m : 0m;

                    decimal brutto = ParsePrice(mainVariant?.price);
                    decimal qty = variants.Sum(v => (decimal)v.inventory_quantity);
                    string sku = mainVariant?.sku;
                    string ean = mainVariant?.barcode?.ToString();

                    string productIdentyfier;
                    if (Wejscie.Opcje.SymbolToId)
                        productIdentyfier = _product.id.ToString();
                    else
                        productIdentyfier = string.IsNullOrEmpty(sku) ? (string.IsNullOrEmpty(ean) ? _product.id.ToString() : ean) : sku;

                    // Produkt (bez wariantów)
                    var newRow = _ds.Tables["produkty"].NewRow();
                    newRow["Eksport"] = true;
                    newRow["JM"] = "szt.";
                    newRow["IsBundle"] = false;
                    newRow["Id"] = _product.id;
                    newRow["Symbol_dostawca"] = string.Empty;
                    newRow["Symbol"] = productIdentyfier;
                    newRow["EAN"] = ean ?? string.Empty;
                    newRow["Nazwa"] = _product.title ?? string.Empty;
                    newRow["Producent"] = _product.vendor ?? string.Empty;
                    newRow["Stawka VAT [%]"] = vat;
                    newRow["Cena brutto"] = brutto;
                    newRow["Cena netto"] = Math.Round(vat > 0 ? brutto / (1 + vat / 100m) : brutto, 4);
                    newRow["Ilość"] = qty;
                    newRow["Waga"] = mainVariant != null ? (decimal)mainVariant.grams / 1000m : 0m;
                    newRow["Kategoria"] = _product.product_type ?? string.Empty;
                    newRow["Opis"] = _product.body_html ?? string.Empty;
                    newRow["Aktywny"] = string.Equals(_product.status, "active", StringComparison.OrdinalIgnoreCase) ? "1" : "0";
                    newRow["EditDate"] = _product.updated_at;
                    _ds.Tables["produkty"].Rows.Add(newRow);

                    // Cechy (warianty)
                    if (czyWariant)
                    {
                        string option1Name = _product.options != null && _product.options.Length > 0 ? _product.options[0].name : "Wariant";
                        string option2Name = _product.options != null && _product.options.Length > 1 ? _product.options[1].name : "Wariant 2";
                        string option3Name = _product.options != null && _product.options.Length > 2 ? _product.options[2].name : "Wariant 3";
                        foreach (var variant in variants)
                        {
                            string variantIdentyfier = variant.barcode?.ToString();
                            var newRowVariant = _ds.Tables["cechy"].NewRow();
                            newRowVariant["Produkt"] = _product.id;
                            newRowVariant["Id"] = variant.id;
                            newRowVariant["Cecha"] = option1Name;
                            newRowVariant["Wartosc"] = !string.IsNullOrEmpty(variant.option1) ? variant.option1 : variant.title;
                            string productIdentyfier2;
                            if (string.IsNullOrEmpty(variant.sku)) productIdentyfier2 = (string.IsNullOrEmpty(variantIdentyfier) ? variant.id.ToString() : variantIdentyfier); else productIdentyfier2 = variant.sku;
                            newRowVariant["Symbol"] = productIdentyfier2;
                            newRowVariant["EAN"] = variantIdentyfier ?? string.Empty;
                            newRowVariant["Ilość"] = (decimal)variant.inventory_quantity;
                            decimal vardec = ParsePrice(variant.price);
                            decimal varvat = variant.taxable ? 23m : 0m;
                            newRowVariant["Cena"] = Math.Round(varvat > 0 ? vardec / (1 + varvat / 100m) : vardec, 4);
                            newRowVariant["Waga"] = (decimal)variant.grams / 1000m;

                            if (variant.option2 != null && !string.IsNullOrEmpty(variant.option2.ToString()))
                            {
                                newRowVariant["Cecha2"] = option2Name;
                                newRowVariant["Wartosc2"] = variant.option2.ToString();
                            }
                            if (variant.option3 != null && !string.IsNullOrEmpty(variant.option3.ToString()))
                            {
                                newRowVariant["Cecha3"] = option3Name;
                                newRowVariant["Wartosc3"] = variant.option3.ToString();
                            }

                            _ds.Tables["cechy"].Rows.Add(newRowVariant);
                        }
                    }

                    // Zdjęcia głównego produktu
                    if (_product.images != null)
                    {
                        bool first = true;
                        foreach (var img in _product.images)
                        {
                            if (string.IsNullOrEmpty(img.src)) continue;
                            var newImageRow = _ds.Tables["zdjecia"].NewRow();
                            newImageRow["Symbol"] = productIdentyfier;
                            newImageRow["Sciezka"] = img.src;
                            newImageRow["Domyslne"] = first ? "1" : "0";
                            newImageRow["Produkt"] = _product.id;
                            newImageRow["IsAttribute"] = 0;
                            first = false;
                            _ds.Tables["zdjecia"].Rows.Add(newImageRow);
                        }
                    }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas mapowania produktu {_product.id}. Opis: {ex.Message}",
                        Type = EventType.Error,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace
                    });
                }
            }

            return _ds;
        }

        private static decimal ParsePrice(string price)
        {
            decimal val = 0;
            if (!string.IsNullOrWhiteSpace(price))
            {
                decimal.TryParse(price, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
            }
            return val;
        }

        private List<Eksport.Shops.Response.Shopify.PriceGraphQL.Edge> GetPriceList(ixraLio.Eksport.Shops.Shopify Conn)
        {
            List<Eksport.Shops.Response.Shopify.PriceGraphQL.Edge> result = null;
            try
            {
                string query = @"query { priceLists(first: 10) { edges { node { id name currency fixedPricesCount parent { adjustment { type value } } } } } }";
                var jsonPayload = new Eksport.Shops.Response.Shopify.GraphQL.Query { query = query };

                var jsonResponse = Conn.DoRequest<Eksport.Shops.Response.Shopify.PriceGraphQL.Rootobject>("graphql.json", SendHelperREST.TypeREST.POST, jsonPayload, "2025-07");

                if (Conn.LastStatusCode == 200 && jsonResponse?.data?.priceLists?.edges != null)
                {
                    result = jsonResponse.data.priceLists.edges.ToList();
                }
            }
            catch (Exception) { }
            return result;
        }

        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            var Conn = new ixraLio.Eksport.Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);
            bool wynik = false;
            try
            {
                var priceLists = GetPriceList(Conn); // możesz wykorzystać do sprawdzenia dostępnych cenników

                foreach (ixraLio.ERP.item produkt in (System.Collections.IEnumerable)xProdukt.Produkty)
                {
                    long id_sklepu = 0;
                    Int64.TryParse(produkt.SklepId, out id_sklepu);
                    if (id_sklepu == 0)
                    {
                        string szukanySymbol = produkt.Symbol2;
                        var p = GetProduct(szukanySymbol, Conn);
                        if (p != null)
                        {
                            id_sklepu = GUIDToID(p.id);
                            if (id_sklepu > 0)
                                produkt.SklepId = id_sklepu.ToString();
                            else
                            {
                                int _erpid = 0;
                                Int32.TryParse(produkt.Symbol, out _erpid);
                                evLog.Add(new EventLogHelper() { ErrMsg = $"Produkt o symbolu: *{szukanySymbol}*. Nie istnieje w bazie sklepu", ShopId = Wejscie.IdUstawienia, SKU = szukanySymbol, Type =  EventType.ProductNotExist, ErpId = _erpid });
                            }
                        }
                    }
                }
                var findProducts = xProdukt.Produkty
                                    .Cast<ixraLio.ERP.item>()
                                    .Where(a => a.SklepId != "0")
                                    .GroupBy(a => a.SklepId)
                                    .Select(a => a.Key)
                                    .ToList();

                var result = new List<Eksport.Shops.Response.Shopify.Retrieve.Product>();

                // Shopify pozwala zwykle na do 250 rekordów na zapytanie
                for (int i = 0; i < findProducts.Count; i += 50)
                {
                    var batch = findProducts.Skip(i).Take(50); // biorąc do 50 ID
                    string endpoint = $"products.json?limit=200&ids={string.Join(",", batch)}";

                    var batchResult = Conn.DoRequest<Eksport.Shops.Response.Shopify.Retrieve.Products>(endpoint, SendHelperREST.TypeREST.GET, null, "2025-07");
                    if (batchResult?.products != null)
                    {
                        result.AddRange(batchResult.products);
                    }
                }

                var inventoryQtys = new List<InventorySetQuantity>();

                List<ProduktOutPut> successUpdates = new List<ProduktOutPut>();
                List<string> successGids = new List<string>();

                var tasks = new List<Task>();

                foreach (ixraLio.ERP.item _prod in (System.Collections.IEnumerable)xProdukt.Produkty
                .Cast<ixraLio.ERP.item>()
                .Where(a => a.CzyJestAtrybut == false))
                {
                    string _originalSymbol = _prod.Symbol2;
                    int qty = 0;
                    Int32.TryParse(_prod.Ilosc.ToString(), NumberStyles.Number, Thread.CurrentThread.CurrentCulture, out qty);
                    long id = 0;
                    Int64.TryParse(_prod.SklepId, out id);

                    var productNew = result.Where(a => a.id == id).FirstOrDefault();
                    if (productNew != null)
                    {
                        // Aktualizacja ceny i stanu
                        if (_prod.CzyProduktMaAtrybuty)
                        {
                            foreach (var attribute in productNew.variants)
                            {
                                if (xProdukt.Produkty
                                    .Cast<ixraLio.ERP.item>()
                                    .Where(a =>  
                                        a.Symbol2 == _prod.Symbol2 
                                        && a.Symbol3 == attribute.sku
                                        && !string.IsNullOrWhiteSpace(a.Symbol3)).FirstOrDefault() != null)
                                {
                                    if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                    {
                                        bool czyDostepnosc = !string.IsNullOrEmpty(_prod.CzasDostepnosci)
                                                             && _prod.CzasDostepnosci.Trim() != "0";
                                        string _magazynStr = czyDostepnosc ? _prod.CzasDostepnosci.Trim()
                                                                           : Wejscie.MagazynId.ToString();
                                        if (czyDostepnosc)
                                        {
                                            AddInventoryQtys(
                                                inventoryQtys,
                                                attribute.inventory_item_id,
                                                qty,
                                                _magazynStr);
                                        }
                                        else
                                        {
                                            inventoryQtys.Add(new InventorySetQuantity
                                            {
                                                quantity = qty,
                                                inventoryItemId = $"gid://shopify/InventoryItem/{attribute.inventory_item_id}",
                                                locationId = $"gid://shopify/Location/{Wejscie.MagazynId}"
                                            });
                                        }

                                        var item = new ProduktOutPut
                                        {
                                            Paczka = Wejscie.Opcje.PaczkaSK,
                                            Sklep = Wejscie.IdUstawienia,
                                            IdSklepu = id,
                                            Symbol = _prod.Symbol2,
                                            Dystrybutor = _prod.Dystrybutor,
                                            DBName = Wejscie.DBName,
                                            Nazwa = _prod.Nazwa,
                                            Data = DateTime.Now,
                                            Status = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? (bool?)true : null,
                                            Cena = Wejscie.Opcje.CzyAktualizowac.Cena ? (decimal?)_prod.Netto1 : null,
                                            Wirtualny = _prod.WirtualnyId,
                                            IdAtrybutu = _prod.AtrybutId,
                                            Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? new decimal?((decimal)qty) : null,
                                            Produkt = Convert.ToInt32(_prod.KluczObcy)
                                        };
                                        successUpdates.Add(item);
                                        successGids.Add($"gid://shopify/InventoryItem/{attribute.inventory_item_id}");

                                    }
                                }
                            }
                        }
                        else
                        {
                            var attribute = productNew.variants.FirstOrDefault();
                            if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                bool czyDostepnosc = !string.IsNullOrEmpty(_prod.CzasDostepnosci)
                                                     && _prod.CzasDostepnosci.Trim() != "0";
                                string _magazynStr = czyDostepnosc ? _prod.CzasDostepnosci.Trim()
                                                                   : Wejscie.MagazynId.ToString();
                                if (czyDostepnosc)
                                {
                                    AddInventoryQtys(
                                        inventoryQtys,
                                        attribute.inventory_item_id,
                                        qty,
                                        _magazynStr);
                                }
                                else
                                {
                                    inventoryQtys.Add(new InventorySetQuantity
                                    {
                                        quantity = qty,
                                        inventoryItemId = $"gid://shopify/InventoryItem/{attribute.inventory_item_id}",
                                        locationId = $"gid://shopify/Location/{Wejscie.MagazynId}"
                                    });
                                }

                                var item = new ProduktOutPut
                                {
                                    Paczka = Wejscie.Opcje.PaczkaSK,
                                    Sklep = Wejscie.IdUstawienia,
                                    IdSklepu = id,
                                    Symbol = _prod.Symbol2,
                                    Dystrybutor = _prod.Dystrybutor,
                                    DBName = Wejscie.DBName,
                                    Nazwa = _prod.Nazwa,
                                    Data = DateTime.Now,
                                    Status = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? (bool?)true : null,
                                    Cena = 0m,
                                    Wirtualny = _prod.WirtualnyId,
                                    IdAtrybutu = _prod.AtrybutId,
                                    Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? new decimal?((decimal)qty) : null,
                                    Produkt = Convert.ToInt32(_prod.KluczObcy)
                                };
                                successUpdates.Add(item);
                                successGids.Add($"gid://shopify/InventoryItem/{attribute.inventory_item_id}");
                            }

                            if (!Wejscie.Opcje.TylkoStan  && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                string productGid = !string.IsNullOrEmpty(productNew.admin_graphql_api_id) ? productNew.admin_graphql_api_id : $"gid://shopify/Product/{productNew.id}";
                                var firstVariant = productNew.variants?.FirstOrDefault() ?? throw new InvalidOperationException("Produkt nie ma wariantu.");
                                string variantGid = !string.IsNullOrEmpty(firstVariant.admin_graphql_api_id) ? firstVariant.admin_graphql_api_id : $"gid://shopify/ProductVariant/{firstVariant.id}";

                                decimal price = _prod.Brutto1;
                                string priceStr = price.ToString("0.00", CultureInfo.InvariantCulture);

                                string compareAtPriceStr = null;
                                bool isPromo = false;
                                if (_prod.Promocja.ToLower() == "tak" || _prod.Promocja.ToLower() == "on")
                                {
                                    if (_prod.Brutto1 > _prod.CenaPromoB && _prod.CenaPromoB > 0)
                                    {
                                        price = _prod.Brutto1;
                                        compareAtPriceStr = price.ToString("0.00", CultureInfo.InvariantCulture);
                                        price = _prod.CenaPromoB;
                                        priceStr = price.ToString("0.00", CultureInfo.InvariantCulture);
                                        isPromo = true;
                                    }
                                }

                                // ---- obsługa tagów ----
                                // obliczanie taga promocji
                                string promoTag = null;
                                if (isPromo)
                                {
                                    int percent = (int)Math.Round((_prod.Brutto1 - _prod.CenaPromoB) / _prod.Brutto1 * 100m, MidpointRounding.AwayFromZero);
                                    if (percent > 0)
                                        promoTag = $"promocja-{percent}%";
                                }

                                var productTags = (productNew.tags ?? string.Empty)
                                                    .Split(',')
                                                    .Select(t => t.Trim())
                                                    .Where(t => t.Length > 0)
                                                    .ToList();

                                // wszystkie tagi promocyjne, które już znajdują się na produkcie
                                var existingPromoTags = productTags
                                                        .Where(t => System.Text.RegularExpressions.Regex.IsMatch(
                                                                      t, @"^promocja-\d+%$",
                                                                      System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                        .ToList();

                                var tagsToAdd = new List<string>();
                                var tagsToRemove = new List<string>();

                                if (promoTag != null)
                                {
                                    // 1. Dodaj potrzebny tag, jeżeli go jeszcze nie ma
                                    if (!productTags.Any(t => string.Equals(t, promoTag,
                                                                                StringComparison.OrdinalIgnoreCase)))
                                    {
                                        tagsToAdd.Add(promoTag);
                                    }

                                    // 2. Usuń inne tagi „promocja-…”, których aktualna wartość się nie zgadza
                                    tagsToRemove.AddRange(
                                        existingPromoTags.Where(t =>
                                            !string.Equals(t, promoTag,
                                                           StringComparison.OrdinalIgnoreCase)));
                                }
                                else
                                {
                                    // Produkt nie jest już w promocji: wszystkie tagi "promocja-*" trzeba usunąć
                                    tagsToRemove.AddRange(
                                        productTags.Where(t => t.IndexOf("promocja",
                                                                 StringComparison.OrdinalIgnoreCase) >= 0));
                                }

                                var variants = new List<ProductVariantsBulkInput>
                                {
                                    new ProductVariantsBulkInput { id = variantGid, price = priceStr, compareAtPrice = compareAtPriceStr }
                                };

                                var varList = new List<string> { "$productId: ID!", "$variants: [ProductVariantsBulkInput!]!", "$allowPartial: Boolean" };
                                if (tagsToAdd.Count > 0) varList.Add("$addTags: [String!]!");
                                if (tagsToRemove.Count > 0) varList.Add("$removeTags: [String!]!");

                                var inner = new System.Text.StringBuilder();
                                inner.Append("  productVariantsBulkUpdate(productId: $productId, variants: $variants, allowPartialUpdates: $allowPartial) { productVariants { id price compareAtPrice } userErrors { field message } }\n");
                                if (tagsToAdd.Count > 0)
                                    inner.Append("  tagsAdd(id: $productId, tags: $addTags) { userErrors { field message } }\n");
                                if (tagsToRemove.Count > 0)
                                    inner.Append("  tagsRemove(id: $productId, tags: $removeTags) { userErrors { field message } }\n");

                                string mutation = "mutation BulkPrices(" + string.Join(", ", varList) + ") {\n" + inner.ToString() + "}";

                                var payload = new
                                {
                                    query = mutation,
                                    variables = new Dictionary<string, object>
                                    {
                                        ["productId"] = productGid,
                                        ["variants"] = variants,
                                        ["allowPartial"] = true
                                    }
                                };

                                if (tagsToAdd.Count > 0) payload.variables["addTags"] = tagsToAdd;
                                if (tagsToRemove.Count > 0) payload.variables["removeTags"] = tagsToRemove;

                                tasks.Add(Task.Run(() =>
                                {
                                    lock (Conn)
                                    {
                                    var resp = Conn.DoRequest<Eksport.Shops.Response.Shopify.GraphQL.Price.ShopifyBulkUpdateResponse>(
                                                   "graphql.json", SendHelperREST.TypeREST.POST, payload, "2025-07");

                                    var errors = resp?.Data?.ProductVariantsBulkUpdate?.UserErrors;
                                    bool ok = Conn.LastStatusCode == 200 &&
                                              resp?.Data?.ProductVariantsBulkUpdate != null &&
                                              (errors == null || errors.Count == 0);

                                    if (ok)
                                    {
                                        var item = new ProduktOutPut
                                        {
                                            Paczka = Wejscie.Opcje.PaczkaSK,
                                            Sklep = Wejscie.IdUstawienia,
                                            IdSklepu = id,
                                            Symbol = _prod.Symbol2,
                                            Dystrybutor = _prod.Dystrybutor, // nazwa dystrybutora opcjonalna
                                            DBName = Wejscie.DBName,
                                            Nazwa = _prod.Nazwa,
                                            Data = DateTime.Now,
                                            Status = Wejscie.Opcje.CzyAktualizowac.WidokSzybka ? (bool?)true : null,
                                            Cena = isPromo ? _prod.CenaPromo : _prod.Netto1,
                                            Wirtualny = _prod.WirtualnyId,
                                            IdAtrybutu = _prod.AtrybutId,
                                            Ilosc = 0m,
                                            Produkt = Convert.ToInt32(_prod.KluczObcy)
                                        };
                                        lock (Wyjscie.Produkty) { Wyjscie.Produkty.Add(item); }
                                    }
                                    else
                                    {
                                        lock (evLog)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                SKU = _prod.Symbol2,
                                                ErrMsg = $"Błąd :{Conn.LastStatusCode}.  Opis: {Conn.ErrMsg} {Environment.NewLine} {Conn.LastResponseBody}",
                                                ShopId = Wejscie.IdUstawienia,
                                                Type = bralaVik.Helpers.New.EventType.Warning
                                            });
                                        }
                                    }
                                    }
                                }));
                            }
                        
                        }
                    }
                    else
                    {
                        int _erpid = 0;
                        Int32.TryParse(_prod.Symbol, out _erpid);
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Produkt o symbolu: *{_originalSymbol}*. Nie istnieje w magazynie.", ShopId = Wejscie.IdUstawienia, SKU = _originalSymbol, Type = EventType.ProductNotExist, ErpId = _erpid });
                    }
                }

                Task.WaitAll(tasks.ToArray());

                if (inventoryQtys.Count > 0)
                {
                    foreach (var chunk in inventoryQtys.ChunkBy(100))
                    {
                        if (WyslijStanyChunk(Conn, chunk))
                        {
                            for (int k = 0; k < successUpdates.Count; k++)
                            {
                                var p = successUpdates[k];
                                if (!chunk.Any(c => c.inventoryItemId == successGids[k]))
                                    continue;
                                var existing = Wyjscie.Produkty
                                                      .FirstOrDefault(a => a.IdSklepu == p.IdSklepu);
                                if (existing != null)
                                    existing.Ilosc = p.Ilosc;
                                else
                                    Wyjscie.Produkty.Add(p);
                            }
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Błąd przy aktualizacji stanów magazynowych. Opis: " + Conn.ErrMsg,
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }

                wynik = true;
            }
            catch (Exception)
            {
                wynik = false;
            }
            return wynik;
        }

        public bool Ukryj(DateTime _data)
        {
            return true;
        }
        public bool WyslijWersje(string _lang, string _symbol, String _name)
        {
            return true;
        }
    }
}
