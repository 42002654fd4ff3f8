/*
 * Downloads orders from a PrestaShop REST webservice and turns each one into a bralaVik.web.dok
 * document, which it appends to Wyjscie.ListaZam.Dokumenty. Pobierz does all the work in three
 * phases. First it sets authorization and loads the orders and the shop-wide reference lists. Then
 * it fills shared per-id caches in parallel, one lock per dictionary. Finally it builds the
 * documents one order at a time from those caches. Check decides which orders are taken, using
 * CurrentOrders and ErpOrders. Errors are collected in evLog rather than thrown, and the other
 * interface members return false or empty results.
 */
using bralaVik.Helpers.New;
using ixraLio.ExtensionMethods;
using ixraLio.Data.Processing;

using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using cw = ixraLio.dowolne.krotka2<int?, int?>;

using op = ixraLio.Eksport.Interface.Documents.Order;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptionValues;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptions;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Currency;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Countries;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Carriers;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Combinations;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderDetails;

using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Taxes;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.TaxRules;
namespace ixraLio.Eksport.Interface.Zamowienia
{
    using Addresses = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses;
    using Carriers = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Carriers;
    using Combinations = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Combinations;
    using Countries = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Countries;
    using Currency = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Currency;
    using Customers = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers;
    using belneVio = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.belneVio;
    using OrderDetails = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderDetails;
    using Orders = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders;
    using ProductOptions = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptions;
    using ProductOptionValues = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptionValues;
    using Products = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products;
    using Taxes = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Taxes;
    using TaxRules = ixraLio.Eksport.Shops.Definitions.PrestaShopREST.TaxRules;

    /// <summary>
    /// Implements IZamowienia for a PrestaShop shop. Wejscie must be filled, and CurrentOrders and
    /// ErpOrders set if Check should see existing orders, before Pobierz is called. Results are
    /// read from Wyjscie and evLog afterwards.
    /// </summary>
    class PrestaAPI : IZamowienia
    {
        /// <summary>
        /// Holds one snapshot of the shop's taxes and tax rules, loaded in the constructor. Every
        /// lookup is a linear search over these lists and returns 0 instead of failing when an id
        /// is not found.
        /// </summary>
        private class TaxesManage
        {
            /// <summary>
            /// Replaced by the constructor's response, so the initial empty list only exists until
            /// construction finishes.
            /// </summary>
            private List<prestashopTax> xTaxes = new List<prestashopTax>();
            private List<prestashopTax_rule> xTaxesRules = new List<prestashopTax_rule>();
            /// <summary>
            /// Makes two GET requests with display=full. It must run after
            /// PrestaShopREST.SetAuthorizationParams for the same IdUstawienia, which is why
            /// Pobierz creates it after authorizing.
            /// </summary>
            public TaxesManage(int IdUstawienia)
            {
                xTaxes = Shops.PrestaShopREST.DoRequest<Taxes.prestashop>(IdUstawienia, "taxes?display=full", SendHelperREST.TypeREST.GET).taxes;
                xTaxesRules = Shops.PrestaShopREST.DoRequest<TaxRules.prestashop>(IdUstawienia, "tax_rules?display=full", SendHelperREST.TypeREST.GET).tax_rules;
            }
            /// <summary>
            /// Resolves a tax rule id to a rate in two steps: rule, then its id_tax, then that
            /// tax's rate. For example, rule 5 with id_tax 2 and tax 2 at rate 23 returns 23. A
            /// missing rule, an id_tax of 0 or less, or a missing tax all give 0.
            /// </summary>
            public decimal GetTaxRate(int taxRule)
            {
                var _taxRule = xTaxesRules.Where(a => a.id == taxRule).FirstOrDefault();
                if (_taxRule != null)
                {
                    // An id_tax of zero or below means the rule points to no tax, so the tax
                    // lookup is skipped and the method falls through to 0.
                    if (_taxRule.id_tax > 0)
                    {
                        var tax = xTaxes.Where(a => a.id == _taxRule.id_tax).FirstOrDefault();
                        if (tax != null)
                            return tax.rate;
                    }
                }

                return 0;
            }
            /// <summary>
            /// Used for product lines with the tax id taken from the order detail's tax
            /// association; an unknown id yields 0.
            /// </summary>
            public decimal GetTaxRateByTaxId(int taxId)
            {
                prestashopTax tax = xTaxes.Where(a => a.id == taxId).FirstOrDefault();
                if (tax != null)
                    return tax.rate;

                return 0;
            }
            /// <summary>
            /// Derives a whole-number percentage from a net and gross pair. For example, net 10.00
            /// and gross 12.30 give (1.23 - 1) * 100 = 23. Math.Round on decimal rounds midpoints
            /// to even, so 8.5 becomes 8. A net of zero makes the decimal division throw
            /// DivideByZeroException.
            /// </summary>
            public decimal GetTaxRate(decimal net, decimal gross)
            {
                return Math.Round(((gross / net) - 1) * 100, 0);
            }
        }
        /// <summary>
        /// Connection and filter settings: Login, Pwd, Url and IdUstawienia for the REST client,
        /// and Zam for date, status, prefix and export options.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives the built documents in ListaZam.Dokumenty.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects warnings and errors for every order that is skipped or fails, so one bad order
        /// does not stop the run.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Passed to CheckOrderImplementation together with ErpOrders, so Check can tell whether a
        /// shop order was already imported.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Creates every container up front so the caller only has to fill Wejscie and, optionally,
        /// the order lists before calling Pobierz.
        /// </summary>
        public PrestaAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Returns are not handled. Each call adds a NotImplemented entry to evLog and returns an
        /// empty list so callers can continue.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace=string.Empty,
                Type= EventType.NotImplemented
            });
            return new List<Invoice>();
        }
        /// <summary>
        /// Receipts cannot be written back to this shop, so this reports failure without doing
        /// anything.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            return false;
        }
        public bool IsSendOrderFile()
        {
            return false;
        }
        public bool IsAddInvoice()
        {
            return false;
        }
        /// <summary>
        /// Logs a NotImplemented entry like GetReturns and reports failure.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.NotImplemented, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        /// <summary>
        /// Offers a single placeholder series with Id 0 so a caller that expects at least one
        /// series has something to select.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>() { new Series() { Id = 0, Name = "Brak", Documents = string.Empty } };
        }
        /// <summary>
        /// Invoices are not sent to the shop; like the other stubs, it reports failure.
        /// </summary>
        public bool SetInvoice(Documents.InputInvoice input)
        {
            return false;
        }
        public bool IsReceipts()
        {
            return false;
        }
        public bool IsInvoice()
        {
            return false;
        }
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<op> GetReceipts()
        {
            return new List<op>();
        }


        /// <summary>
        /// Fetches extra per-order data by POSTing the login and password from the application's
        /// appSettings and the order id to a module path under the shop URL. It then parses the XML
        /// reply into belneVio.orders. An empty reply or any exception returns null, which Pobierz
        /// treats as "no extra data" and then uses the shop's own prices and discounts.
        /// </summary>
        private belneVio.orders GetAdditionalDiscounts(long order)
        {
            belneVio.orders result = null;
            try
            {
                objekty.webserwis web = new objekty.webserwis();
                string parameters = string.Format("login={0}&password={1}&order={2}", System.Configuration.ConfigurationManager.AppSettings["OrdersApiLogin"], System.Configuration.ConfigurationManager.AppSettings["OrdersApiPassword"], order);
                // The path is appended directly to Wejscie.Url, so the path joins correctly only
                // when the URL ends with a slash.
                string responseData = web.POST(string.Format("{0}modules/ordersapi/", Wejscie.Url), parameters);
                if (responseData != string.Empty)
                {
                    result = ConversionHelper.XMLStringToObject<belneVio.orders>(responseData);
                }
            }
            catch { result = null; }
            return result;
        }
        /// <summary>
        /// Returns true after the run even when some orders failed; per-order problems only show up
        /// in evLog, and only successfully built orders reach Wyjscie.
        /// </summary>
        public bool Pobierz()
        {

            // Authorization has to be in place before any DoRequest below, including the one
            // inside the TaxesManage constructor.
            Shops.PrestaShopREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            Shops.PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

            string filtr = string.Empty;
            // Turns the configured look-back into a negative day count, so ZamowieniaZPrzed of 3
            // gives AddDays(-3).
            int daysBefore = -1 * (int)Wejscie.Zam.ZamowieniaZPrzed;



            //Pobieranie danych globalnych
            #region pobieranie danych globalnych

            if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
            {
                // An explicit date from the settings becomes a greater-than filter on date_add.
                // The date=1 parameter lets the PrestaShop webservice filter on a date field.
                filtr += string.Format("&filter[date_add]=>[{0}]&date=1", Wejscie.Zam.Data);
            }
            else
            {
                // With no explicit date (empty or "0"), the cutoff is today minus the look-back,
                // formatted yyyy-MM-dd with the invariant culture so the filter does not depend on
                // the machine's locale.
                filtr += string.Format("&filter[date_add]=>[{0}]&date=1", DateTime.Now.AddDays(daysBefore).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            // An empty Status or "0" means orders in any state are taken.
            if (Wejscie.Zam.Status != string.Empty && Wejscie.Zam.Status != "0")
            {
                filtr += string.Format("&filter[current_state]={0}", Wejscie.Zam.Status);
            }
            #region ORDERS
            // Only orders that match the date and status filters are returned; every later step
            // works on this list.
            List<prestashopOrder> orders = Shops.PrestaShopREST.DoCollectionRequest<Orders.prestashop, prestashopOrder>(Wejscie.IdUstawienia, string.Format("orders?display=full{0}", filtr), "orders", SendHelperREST.TypeREST.GET);
            #endregion
            #region CARRIERS
            // The carriers, option groups, option values, countries, currencies and taxes are
            // loaded once per run, independent of which orders arrived, and are only searched
            // later in the build loop.
            List<prestashopCarrier> carriers = Shops.PrestaShopREST.DoRequest<Carriers.prestashop>(Wejscie.IdUstawienia, "carriers?display=full", SendHelperREST.TypeREST.GET).carriers;
            #endregion
            #region PROD OPTIONS
            List<prestashopProduct_option> xProductOptions = Shops.PrestaShopREST.DoRequest<ProductOptions.prestashop>(Wejscie.IdUstawienia, "product_options?display=full", SendHelperREST.TypeREST.GET).product_options;
            #endregion
            #region PROD OPTIONS VALUES
            List<prestashopProduct_option_value> xProductOptionValues = Shops.PrestaShopREST.DoRequest<ProductOptionValues.prestashop>(Wejscie.IdUstawienia, "product_option_values?display=full", SendHelperREST.TypeREST.GET).product_option_values;
            #endregion
            #region COUNTRIES
            // Countries are searched by id to give each address its iso_code; a country that is
            // missing leaves Kraj unset.
            List<prestashopCountry> xCountries = Shops.PrestaShopREST.DoCollectionRequest<Countries.prestashop, prestashopCountry>(Wejscie.IdUstawienia, "countries?display=full", "countries", SendHelperREST.TypeREST.GET);
            #endregion
            #region CURRENCY
            // The whole currencies response is kept, and its currencies list is null-checked when
            // each order is built.
            Currency.prestashop xCurrencies = Shops.PrestaShopREST.DoRequest<Currency.prestashop>(Wejscie.IdUstawienia, "currencies?display=full", SendHelperREST.TypeREST.GET);
            #endregion
            #region TAXES
            // Creates the tax snapshot after authorization; it serves every order line and the
            // shipping line.
            TaxesManage xTaxManage = new TaxesManage(Wejscie.IdUstawienia);
            #endregion
            #endregion


            // The caches below map a PrestaShop id to its object. A null value means the id is
            // known but not yet fetched, and the parallel phase requests all such ids in one call
            // using filter[id]=[a|b|c].
            Dictionary<int, prestashopProduct> xProdukty = new Dictionary<int, prestashopProduct>();
            Dictionary<int, prestashopCombination> xKombinacje = new Dictionary<int, prestashopCombination>();
            Dictionary<int, prestashopAddress> xAddresses = new Dictionary<int, prestashopAddress>();
            Dictionary<int, prestashopCustomer> xCustomers = new Dictionary<int, prestashopCustomer>();
            // Keyed by order id; each value is that order's list of order_details, or empty when
            // the response had none.
            Dictionary<int, List<prestashopOrder_detail>> xOrderDetails = new Dictionary<int, List<prestashopOrder_detail>>();


            // Holds only the orders accepted by Check and the date test; only these get cached
            // data and documents.
            List<prestashopOrder> xOrders = new List<prestashopOrder>();
            // Maps each accepted shop order id to the id found by Check, which becomes KluczObcy
            // when it is above zero.
            Dictionary<long, int> dictReferenceDoc = new Dictionary<long, int>();


            #region ORDERS
            //Do kolekcji xOrders dodaj tylko zamówienia takie jakie zostaną zaakceptowane po sprawdzeniu
            foreach (prestashopOrder order in orders)
            {
                try
                {
                    // Looks the order up by its id as a string with the configured ERP-check flag
                    // and prefix; the result's Id is 0 when no existing record was found.
                    ItIsOrder isOrder = Check(order.id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                    long currentOrderId = order.id;

                    // An order is taken when Check found no existing record, or whenever an
                    // explicit date is set. In that second case already imported orders are
                    // processed again and carry their existing id through dictReferenceDoc.
                    if (isOrder.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                    {
                        #region pobieranie obiektu zamówienia
                        //Pobieranie zamówienia (objekt typu prestashop)

                        try
                        {


                            // dateFilter starts as now but is only compared when Data is not "0".
                            // For an empty Data, TryParse fails and sets it to DateTime.MinValue,
                            // so any order with a parseable date passes.
                            DateTime dateFilter = DateTime.Now;
                            DateTime orderDate;
                            if (Wejscie.Zam.Data != "0")
                                DateTime.TryParse(Wejscie.Zam.Data, out dateFilter);

                            // An unparseable date_add leaves orderDate at DateTime.MinValue, which
                            // fails the comparison unless Data is "0", so the order is logged as
                            // skipped.
                            DateTime.TryParse(order.date_add, out orderDate);

                            // The comparison is strict, so an order stamped exactly at the
                            // configured date and time is skipped.
                            if (Wejscie.Zam.Data == "0" || dateFilter < orderDate)
                            {
                                xOrders.Add(order);
                                dictReferenceDoc.Add(currentOrderId, (int)isOrder.Id);
                            }
                            else
                                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Pominięto zamówienie numer:{0}, data:{2}, status:{1}. Brak spełnienia warunku daty. Warunki zadelarowane w programie data:{3}.", currentOrderId, "0", order.date_add, Wejscie.Zam.Data), ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                        }
                        catch (Exception ex)
                        {
                            // A failure while accepting one order is logged with its id, and the
                            // loop continues with the next order.
                            evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, currentOrderId), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                        }

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówien.Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace=ex.StackTrace, Type = EventType.Error });
                }
            }
            #endregion

            // Fills the caches for every accepted order in parallel. Each dictionary has its own
            // lock, and the fetch for pending ids happens inside that lock. A thread therefore
            // waits while another thread fetches, then finds those ids already filled, so each
            // batch of ids is requested once. A fetch also picks up ids that other orders
            // registered earlier.
            Parallel.ForEach(xOrders, xOrder =>
            {
                try
                {
                    lock (xAddresses)
                    {
                        // Registers both the invoice and the delivery address id. When they are
                        // equal, the ContainsKey check keeps a single entry.
                        if (xOrder.id_address_invoice != null && xOrder.id_address_invoice.Value > 0 && !xAddresses.ContainsKey(xOrder.id_address_invoice.Value))
                            xAddresses.Add(xOrder.id_address_invoice.Value, null);
                        if (xOrder.id_address_delivery != null && xOrder.id_address_delivery.Value > 0 && !xAddresses.ContainsKey(xOrder.id_address_delivery.Value))
                            xAddresses.Add(xOrder.id_address_delivery.Value, null);

                        // The query is lazy and is re-run by Count() and by Select; both run under
                        // the same lock, so they see the same pending ids.
                        var addressesToGet = xAddresses.Where(a => a.Value == null);
                        if (addressesToGet.Count() > 0)
                            //Pobranie adresów do zamówień
                            foreach (prestashopAddress adres in Shops.PrestaShopREST.DoRequest<Addresses.prestashop>(Wejscie.IdUstawienia, string.Format("addresses?display=full&filter[id]=[{0}]", string.Join("|", addressesToGet.Select(a => a.Key))), SendHelperREST.TypeREST.GET).addresses)
                            {
                                // Only addresses that were registered are stored; anything else in
                                // the response is ignored.
                                if (xAddresses.ContainsKey(adres.id))
                                    xAddresses[adres.id] = adres;
                            }
                    }
                    // Customers follow the same register-then-batch-fetch pattern. Here the
                    // indexer assigns each returned customer directly by its id.
                    lock (xCustomers)
                    {
                        //Zasilenie listy klientów kluczami
                        if (xOrder.id_customer != null && xOrder.id_customer.Value > 0 && !xCustomers.ContainsKey(xOrder.id_customer.Value))
                            xCustomers.Add(xOrder.id_customer.Value, null);

                        var customersToGet = xCustomers.Where(a => a.Value == null);
                        if (customersToGet.Count() > 0)
                            //pobranie danych klientów na podstawie kluczy
                            foreach (prestashopCustomer customer in Shops.PrestaShopREST.DoRequest<Customers.prestashop>(Wejscie.IdUstawienia, string.Format("customers?display=full&filter[id]=[{0}]", string.Join("|", customersToGet.Select(a => a.Key))), SendHelperREST.TypeREST.GET).customers)
                                xCustomers[customer.id] = customer;
                    }
                    //Sprawdzanie produktów które trzeba pobrać 
                    lock (xProdukty)
                    {
                        #region PRODUCTS
                        // Each order row is projected into a cw pair. The code reads .produkt as
                        // the product id and .atrybut as the combination id.
                        foreach (cw xOrderRow in xOrder.associations.order_rows.order_row.Select(p => new cw(p.product_id, p.product_attribute_id)))
                        {
                            if (xOrderRow.produkt != null)
                            {
                                if (!xProdukty.ContainsKey(xOrderRow.produkt.Value))
                                    xProdukty.Add(xOrderRow.produkt.Value, null);
                            }
                        }
                        var productsToLoad = xProdukty.Where(p => p.Value == null);

                        if (productsToLoad.Count() > 0)
                        {
                            Products.prestashop products = Shops.PrestaShopREST.DoRequest<Products.prestashop>(Wejscie.IdUstawienia, string.Format("products?display=full&filter[id]=[{0}]", string.Join("|", productsToLoad.Select(a => a.Key))), SendHelperREST.TypeREST.GET);
                            // When the response is empty, the placeholders stay null and a warning
                            // with the REST error text is logged. A later order's fetch will
                            // request those ids again, because they still count as pending.
                            if (products != null && products.products != null && products.products.Count() > 0)
                                foreach (prestashopProduct product in products.products)
                                {
                                    xProdukty[product.id.Value] = product;
                                }
                            else
                                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Dla zamówienia nr *{0}* nie pobrano produktów. {1}",xOrder.id,Shops.PrestaShopREST.ErrMsg), StackTrace=string.Empty, ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                        }
                        #endregion
                    }

                    //Sprawdzanie kombinacji
                    lock (xKombinacje)
                    {
                        #region COMBINATIONS
                        foreach (cw xOrderRow in xOrder.associations.order_rows.order_row.Select(p => new cw(p.product_id, p.product_attribute_id)))
                        {
                            if (xOrderRow.atrybut != null)
                            {
                                if (!xKombinacje.ContainsKey(xOrderRow.atrybut.Value))
                                    xKombinacje.Add(xOrderRow.atrybut.Value, null);
                            }
                        }
                        // Key 0 is skipped because rows without a combination carry
                        // product_attribute_id 0. That placeholder is registered but never
                        // requested, so xKombinacje[0] stays null.
                        var combinationsToLoad = xKombinacje.Where(p => p.Value == null && p.Key != 0);
                        if (combinationsToLoad.Count() > 0)
                        {
                            foreach (prestashopCombination ProductAttribute in Shops.PrestaShopREST.DoRequest<Combinations.prestashop>(Wejscie.IdUstawienia, string.Format("combinations?display=full&filter[id]=[{0}]", string.Join("|", combinationsToLoad.Select(a => a.Key))), SendHelperREST.TypeREST.GET).combinations)
                            {
                                xKombinacje[ProductAttribute.id.Value] = ProductAttribute;
                            }
                        }
                        #endregion
                    }

                    //Pozycje zamówień
                    lock (xOrderDetails)
                    {
                        #region ORDER DETAILS
                        // Registering the key and filling it happen inside one lock, and the
                        // stored value is never null. So normally only the current order's key is
                        // pending here, and the filter[id_order] request covers just this order.
                        if (!xOrderDetails.ContainsKey(xOrder.id))
                            xOrderDetails.Add(xOrder.id, null);

                        var orderDetailsToLoad = xOrderDetails.Where(a => a.Value == null);

                        if (orderDetailsToLoad.Count() > 0)
                        {
                            var customOrder = Shops.PrestaShopREST.DoRequest<OrderDetails.prestashop>(Wejscie.IdUstawienia, string.Format("order_details?display=full&filter[id_order]=[{0}]", string.Join("|", orderDetailsToLoad.Select(a => a.Key))), SendHelperREST.TypeREST.GET);
                            // A null response becomes an empty list, so the build loop finds no
                            // details instead of a null reference.
                            List<prestashopOrder_detail> order_details = customOrder?.order_details ?? new List<prestashopOrder_detail>();
                            xOrderDetails[xOrder.id] = order_details;
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // An exception for one order is logged with its id and stack trace. Other
                    // orders keep running, and this order's cache entries may stay incomplete.
                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Dla zamówienia {0} wystąpił nieoczekiwany wyjątek. Opis: {1}. {2} {3}", xOrder.id, ex.Message, Environment.NewLine, ex.StackTrace), StackTrace=ex.StackTrace, ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                }
            });

            // Builds the documents sequentially in the order the accepted orders were collected,
            // reading only from the caches filled above.
            foreach (prestashopOrder xOrder in xOrders)
            {
                try
                {
                    long currentOrderId = xOrder.id;
                    // The id found by Check for this order; a value above zero marks an order that
                    // was already imported before.
                    int idRef = dictReferenceDoc[currentOrderId];

                    // Fallback e-mail kept when the order has no customer or the cached customer
                    // has no e-mail.
                    string invoice_email = "brak@adresu.pl";
                    bralaVik.web.dok dok = new bralaVik.web.dok();
                    bralaVik.web.dok_line dok_Line = new bralaVik.web.dok_line();
                    bralaVik.web.dok_cecha dok_Cecha = new bralaVik.web.dok_cecha();
                    bralaVik.web.adres adres = new bralaVik.web.adres();
                    #region Nagłówek dokumentu

                    // Left empty for new orders; for repeated orders it carries the existing id so
                    // the receiver can match them.
                    dok.KluczObcy = idRef > 0 ? idRef.ToString() : string.Empty; // Klucz obcy - czy zamówienie zostało już wcześniej wprowadzone
                    dok.Id = currentOrderId;
                    dok.Licznik = "0";
                    dok.Numer = currentOrderId.ToString();
                    dok.Referencja = "0";
                    dok.Data = xOrder.date_add.ToString();
                    dok.DataRz = xOrder.date_add.ToString();

                    int customerId = 0;
                    // Wartości na podstawie klienta (użytkownika)
                    if (xOrder.id_customer != null && xOrder.id_customer.Value > 0)
                    {
                        customerId = xOrder.id_customer.Value;
                        // The null-conditional handles a customer id whose cache entry was never
                        // filled, keeping the fallback e-mail.
                        if (!string.IsNullOrWhiteSpace(xCustomers[customerId]?.email))
                            invoice_email = xCustomers[customerId].email;

                    }
                    dok.Klient = customerId;
                    dok.User = customerId;
                    dok.Platnosc = 0;
                    dok.PlatnoscDni = 0;
                    dok.Bank = "-";
                    dok.Konto = "-";
                    dok.Host = "127.0.0.1";

                    // The indexer throws KeyNotFoundException when the parallel phase failed
                    // before registering this order; the outer catch then logs the order and skips
                    // it.
                    List<prestashopOrder_detail> order_details = xOrderDetails[xOrder.id];

                    belneVio.orders customOrder = null;
                    // Only when the shop URL contains one specific host string is the extra order
                    // data fetched; its language goes to Dok_Dieta. A non-null customOrder also
                    // switches the discount total and line pricing below.
                    if (Wejscie.Url.Contains("b2b.shop.example"))
                    {
                        customOrder = GetAdditionalDiscounts(currentOrderId);
                        if (customOrder != null && customOrder.order != null)
                            dok.Dok_Dieta = customOrder.order.language;
                    }
                    // Defaults to PLN at rate 1; these values stay when no currencies list exists
                    // or the order's currency id is not found.
                    dok.Kurs = 1;
                    dok.Waluta = "PLN";
                    if (xCurrencies != null && xCurrencies.currencies != null)
                    {
                        // The currency id is compared as text, because id_currency.Value is
                        // matched against a.id.ToString().
                        var currency = xCurrencies.currencies.Where(a => a.id.ToString() == xOrder.id_currency.Value).FirstOrDefault();
                        if (currency != null)
                        {
                            dok.Waluta = currency.iso_code;
                            if (dok.Waluta != "PLN")
                            {
                                // Inverts the shop's conversion_rate to get the rate stored in
                                // Kurs, rounded to six decimals. For example, 0.25 becomes 1 /
                                // 0.25 = 4.000000. A rate of zero throws, and the order is then
                                // logged and skipped.
                                decimal xtoPLN = 1 / currency.conversion_rate.ToDecimal(".");

                                dok.Kurs = Math.Round(xtoPLN, 6);
                            }
                        }

                    }



                    // The order-level discount is looked at only without extra data; with extra
                    // data, Suma is always total_paid_tax_incl.
                    if (customOrder == null && xOrder.total_discounts > 0)
                    {

                        bool havePosRabat = false;
                        // Stops at the first detail that has a positive percentage reduction of
                        // its own.
                        foreach (prestashopOrder_detail _prod in order_details)
                        {
                            if (!string.IsNullOrEmpty(_prod.reduction_percent) && _prod.reduction_percent.ToDecimal(".") > 0)
                            {
                                havePosRabat = true;
                                break;
                            }
                        }

                        if (havePosRabat)
                        {
                            // When lines carry their own reductions, the paid total is used as it
                            // is, because the discount is already in the line prices.
                            dok.Suma = xOrder.total_paid_tax_incl;
                        }
                        else
                        {
                            // Otherwise the discount is added back so Suma is the gross amount
                            // before discount. For example, paid 90 with discounts 10 gives Suma
                            // 100 and WartoscPoRabacieBrutto 90.
                            dok.Suma = xOrder.total_paid_tax_incl + xOrder.total_discounts;
                            dok.WartoscPoRabacieBrutto = xOrder.total_paid_tax_incl;
                        }
                    }
                    else
                        dok.Suma = xOrder.total_paid_tax_incl;

                    if (xOrder.current_state != null)
                    {
                        if (!string.IsNullOrWhiteSpace(xOrder.current_state.Value))
                        {
                            // The state id is parsed as an integer; a non-numeric value throws
                            // FormatException, and the order is logged and skipped.
                            dok.Status = Convert.ToInt32(xOrder.current_state.Value.ToString());
                        }
                    }
                    dok.Widok = 1;
                    dok.Prefix = string.Empty;

                    if (xOrder.id_carrier != null)
                    {
                        if (!string.IsNullOrWhiteSpace(xOrder.id_carrier.Value))
                        {
                            // The carrier name becomes the delivery text, which the shipping line
                            // later reuses as its Opis.
                            prestashopCarrier carrier = carriers.Where(a => a.id.ToString() == xOrder.id_carrier.Value).FirstOrDefault();
                            if (carrier != null)
                                dok.Dok_DostawaTekst = carrier.name;
                        }
                    }
                    // A VAT number on the invoice address marks a company, which gets the company
                    // name and NIP. Otherwise the buyer name is "firstname lastname" with an empty
                    // NIP.
                    if (string.IsNullOrWhiteSpace(xAddresses[xOrder.id_address_invoice.Value].vat_number))
                    {
                        dok.F_Nazwa = string.Format("{0} {1}", xAddresses[xOrder.id_address_invoice.Value].firstname, xAddresses[xOrder.id_address_invoice.Value].lastname);
                        dok.F_NIP = string.Empty;
                    }
                    else
                    {
                        dok.F_Nazwa = xAddresses[xOrder.id_address_invoice.Value].company;
                        dok.F_NIP = xAddresses[xOrder.id_address_invoice.Value].vat_number;
                    }
                    dok.F_Mail = invoice_email;

                    // F_Id mirrors customerId, with 0 for orders without a customer.
                    if (customerId == 0)
                        dok.F_Id = 0;
                    else
                        dok.F_Id = customerId;
                    dok.F_REGON = string.Empty;
                    dok.F_Telefon = string.IsNullOrEmpty(xAddresses[xOrder.id_address_invoice.Value].phone) ? string.Empty : xAddresses[xOrder.id_address_invoice.Value].phone;
                    dok.F_Faks = string.Empty;
                    dok.F_Zrodlo = "0";
                    dok.F_KluczObcy = "0";
                    dok.F_Modyfikacja = string.Empty;
                    dok.F_Dodanie = string.Empty;
                    dok.KGO = string.Empty;


                    //Dodatkowe pola wartości zamówienia
                    decimal sumaOplacono = 0;


                    if (!string.IsNullOrWhiteSpace(xOrder.payment))
                    {
                        dok.PlatnoscTekst = xOrder.payment;
                    }
                    if (sumaOplacono > 0)
                        dok.Dok_Zaplacono = sumaOplacono;
                    else
                        dok.Dok_Zaplacono = 0;

                    if (customerId == 0)
                        dok.User = 0;
                    else
                        dok.User = customerId;


                    // The user data comes from the invoice address names and the e-mail chosen
                    // above.
                    dok.Uzytkownik.Imie = xAddresses[xOrder.id_address_invoice.Value].firstname;
                    dok.Uzytkownik.Nazwisko = xAddresses[xOrder.id_address_invoice.Value].lastname;
                    dok.Uzytkownik.User = invoice_email;



                    // Country lookup for the invoice address; its iso_code is used by the first
                    // two addresses.
                    int country = xAddresses[xOrder.id_address_invoice.Value].id_country.Value;
                    prestashopCountry iso_codeFaktura = xCountries.Where(a => a.id == country).FirstOrDefault();

                    // Three addresses are added: Typ "1" and Typ "2" both come from the invoice
                    // address, and Typ "3" comes from the delivery address.
                    adres.Typ = "1";
                    adres.Id = currentOrderId;
                    adres.Dokument = currentOrderId.ToString();
                    // address1 and address2 are joined with a space and trimmed, so "Main 1" with
                    // an empty address2 becomes "Main 1" without a trailing space.
                    adres.Ulica = (xAddresses[xOrder.id_address_invoice.Value].address1.ToString() + " " + xAddresses[xOrder.id_address_invoice.Value].address2).Trim();
                    adres.Kod = xAddresses[xOrder.id_address_invoice.Value].postcode;
                    adres.Miasto = xAddresses[xOrder.id_address_invoice.Value].city;
                    adres.NIP = xAddresses[xOrder.id_address_invoice.Value].vat_number;
                    adres.Telefon = xAddresses[xOrder.id_address_invoice.Value].phone;
                    if (iso_codeFaktura != null)
                    {
                        adres.Kraj = iso_codeFaktura.iso_code;
                    }
                    adres.Numer = string.Empty;
                    adres.Lokal = string.Empty;
                    dok.Adresy.Add(adres);


                    //reszta adresów (jednakowa)
                    adres = new bralaVik.web.adres();
                    adres.Typ = "2";
                    adres.Id = currentOrderId;
                    adres.Dokument = currentOrderId.ToString();
                    adres.Ulica = (xAddresses[xOrder.id_address_invoice.Value].address1.ToString() + " " + xAddresses[xOrder.id_address_invoice.Value].address2).Trim();
                    adres.Kod = xAddresses[xOrder.id_address_invoice.Value].postcode;
                    adres.Miasto = xAddresses[xOrder.id_address_invoice.Value].city;
                    // For this address, the name follows the same VAT-number rule as F_Nazwa: the
                    // company name when a VAT number exists, otherwise first and last name.
                    adres.Nazwa = !string.IsNullOrWhiteSpace(xAddresses[xOrder.id_address_invoice.Value].vat_number) ? xAddresses[xOrder.id_address_invoice.Value].company : string.Format("{0} {1}", xAddresses[xOrder.id_address_invoice.Value].firstname, xAddresses[xOrder.id_address_invoice.Value].lastname);
                    adres.NIP = xAddresses[xOrder.id_address_invoice.Value].vat_number;
                    adres.Telefon = xAddresses[xOrder.id_address_invoice.Value].phone;
                    adres.Imie = xAddresses[xOrder.id_address_invoice.Value].firstname;
                    adres.Nazwisko = xAddresses[xOrder.id_address_invoice.Value].lastname;
                    adres.Numer = string.Empty;
                    adres.Lokal = string.Empty;
                    if (iso_codeFaktura != null)
                    {
                        adres.Kraj = iso_codeFaktura.iso_code;
                    }
                    dok.Adresy.Add(adres);

                    // The delivery address has its own country lookup, so invoice and delivery
                    // countries can differ.
                    country = xAddresses[xOrder.id_address_delivery.Value].id_country.Value;
                    prestashopCountry iso_codeDostawa = xCountries.Where(a => a.id == country).FirstOrDefault();
                    adres = new bralaVik.web.adres();
                    adres.Typ = "3";
                    adres.Id = currentOrderId;
                    adres.Dokument = currentOrderId.ToString();
                    adres.Ulica = (xAddresses[xOrder.id_address_delivery.Value].address1 + " " + xAddresses[xOrder.id_address_delivery.Value].address2).Trim();
                    adres.Kod = xAddresses[xOrder.id_address_delivery.Value].postcode;
                    adres.Miasto = xAddresses[xOrder.id_address_delivery.Value].city;
                    // For delivery, the choice depends on the company field itself instead of the
                    // VAT number, so a delivery company without a VAT number still shows its
                    // company name.
                    adres.Nazwa = !string.IsNullOrWhiteSpace(xAddresses[xOrder.id_address_delivery.Value].company) ? xAddresses[xOrder.id_address_delivery.Value].company : string.Format("{0} {1}", xAddresses[xOrder.id_address_delivery.Value].firstname, xAddresses[xOrder.id_address_delivery.Value].lastname);
                    adres.Telefon = xAddresses[xOrder.id_address_delivery.Value].phone;
                    adres.Imie = xAddresses[xOrder.id_address_delivery.Value].firstname;
                    adres.Nazwisko = xAddresses[xOrder.id_address_delivery.Value].lastname;
                    adres.NIP = xAddresses[xOrder.id_address_delivery.Value].vat_number;
                    adres.Numer = string.Empty;
                    adres.Lokal = string.Empty;
                    if (iso_codeDostawa != null)
                    {
                        adres.Kraj = iso_codeDostawa.iso_code;
                    }
                    dok.Adresy.Add(adres);

                    #endregion
                    int i = 1;
                    decimal totalBrutto = 0;
                    // Tracks the highest VAT rate seen on product lines and the VatS text of that
                    // line; the shipping line can use them when Zam.VATDostawa is set.
                    decimal? VATProduktow = null;
                    string VATDostawyStr = string.Empty;
                    #region Pozycje zamówienia
                    foreach (prestashopOrderAssociationsOrder_rowsOrder_row p in xOrder.associations.order_rows.order_row)
                    {
                        // Finds the order detail for this row by matching both product and
                        // combination ids; the first match is used and may be null.
                        prestashopOrder_detail prozycjaZamowienia = order_details.Where(a => a.product_attribute_id == p.product_attribute_id && a.product_id == p.product_id).FirstOrDefault();
                        decimal? vat = null;
                        if (prozycjaZamowienia != null && prozycjaZamowienia.associations != null && prozycjaZamowienia.associations.taxes != null && prozycjaZamowienia.associations.taxes.tax != null)
                        {
                            // The line VAT comes from the detail's tax id; it stays null when the
                            // detail or its tax association is missing.
                            vat = xTaxManage.GetTaxRateByTaxId(prozycjaZamowienia.associations.taxes.tax.id);
                        }
                        dok_Line = new bralaVik.web.dok_line();
                        dok_Line.Id = i;
                        dok_Line.Dokument = currentOrderId;
                        dok_Line.Produkt = p.id;
                        dok_Line.Nazwa = p.product_name;
                        dok_Line.Symbol = p.product_reference;
                        dok_Line.Ilosc = (decimal)p.product_quantity;
                        dok_Line.CenaZakupu = 0;
                        dok_Line.Vat = 0;
                        // VatS is the whole-number rate as text and VatW the fraction. For
                        // example, 23 gives "23" and 0.23, while a missing rate gives "0" and 0.
                        dok_Line.VatS = vat == null ? "0" : ((int)vat.Value).ToString();
                        dok_Line.VatW = vat == null ? 0 : vat.Value / 100;
                        dok_Line.JM = 0;
                        dok_Line.Jms = "szt.";

                        // A line takes the extra data only when it has a product with the same
                        // product and combination ids. Otherwise the shop's own prices are used.
                        ordersOrderProduct _ordersOrderProduct = customOrder != null && customOrder.order != null ? customOrder.order.products.Where(a => a.productID == p.product_id && a.combinationID == p.product_attribute_id).FirstOrDefault() : null;
                        if (_ordersOrderProduct != null)
                        {
                            if (_ordersOrderProduct != null)
                            {
                                // The extra data overrides both the VAT rate and its code; a null
                                // tax gives VatW 0.
                                vat = _ordersOrderProduct.tax;

                                dok_Line.VatS = _ordersOrderProduct.tax_code;
                                dok_Line.VatW = vat == null ? 0 : vat.Value / 100;

                                // A coupon percentage takes precedence over reductionPercent as
                                // the discount text. In every branch the prices come from the
                                // extra data and Wartosc is net price times quantity, so price 50
                                // and quantity 2 give 100.
                                if (_ordersOrderProduct.couponProduct != null && _ordersOrderProduct.couponProduct.couponPercentage > 0)
                                {
                                    dok_Line.Rabat = _ordersOrderProduct.couponProduct.couponPercentage.ToString();
                                    dok_Line.CenaNetto = _ordersOrderProduct.price;
                                    dok_Line.CenaBrutto = _ordersOrderProduct.priceBrutto;
                                    dok_Line.Wartosc = _ordersOrderProduct.price * dok_Line.Ilosc;
                                }
                                else if (_ordersOrderProduct.reductionPercent > 0)
                                {
                                    dok_Line.Rabat = _ordersOrderProduct.reductionPercent.ToString();
                                    dok_Line.CenaNetto = _ordersOrderProduct.price;
                                    dok_Line.CenaBrutto = _ordersOrderProduct.priceBrutto;
                                    dok_Line.Wartosc = _ordersOrderProduct.price * dok_Line.Ilosc;
                                }
                                else
                                {
                                    dok_Line.CenaNetto = _ordersOrderProduct.price;
                                    dok_Line.CenaBrutto = _ordersOrderProduct.priceBrutto;
                                    dok_Line.Wartosc = _ordersOrderProduct.price * dok_Line.Ilosc;
                                    dok_Line.Rabat = "0";
                                }
                            }
                        }
                        else
                        {
                            // Without extra data, a positive reduction_percent on the matched
                            // detail puts the discount on the line. CenaNetto then comes from the
                            // detail's product_price and Wartosc from the row's
                            // unit_price_tax_excl.
                            if (prozycjaZamowienia != null && prozycjaZamowienia.reduction_percent != null && prozycjaZamowienia.reduction_percent.ToDecimal(".") > 0)
                            {
                                // A missing rate counts as 0 here, so the gross price equals the
                                // net price. This also makes vat non-null for the highest-rate
                                // tracking below.
                                if (vat == null)
                                    vat = 0;
                                dok_Line.Rabat = prozycjaZamowienia.reduction_percent;

                                dok_Line.CenaNetto = prozycjaZamowienia.product_price.ToDecimal(".");

                                // Gross is net times (1 + rate/100), rounded to two places. For
                                // example, 100 at 23 gives 123.00.
                                dok_Line.CenaBrutto = Math.Round(dok_Line.CenaNetto * (1 + (vat.Value / 100)), 2);

                                dok_Line.Wartosc = p.unit_price_tax_excl * dok_Line.Ilosc;
                            }
                            else
                            {
                                // With no reduction, the row's own unit prices are used and the
                                // discount is "0".
                                dok_Line.CenaNetto = p.unit_price_tax_excl;
                                dok_Line.CenaBrutto = p.unit_price_tax_incl;
                                dok_Line.Wartosc = p.unit_price_tax_excl * dok_Line.Ilosc;
                                dok_Line.Rabat = "0";
                            }
                        }


                        totalBrutto += p.unit_price_tax_incl * p.product_quantity;



                        // For one specific Wejscie.Aplikacja value, a non-zero discount is sent
                        // negative, so "10" becomes "-10".
                        if (dok_Line.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                        {
                            dok_Line.Rabat = "-" + dok_Line.Rabat;
                        }

                        // A null vat compares as false, so it never replaces a stored rate. Only
                        // the first line can store it, as 0. For example, lines at 8, 23 and 5
                        // leave 23 and that line's VatS.
                        if (!VATProduktow.HasValue || vat > VATProduktow.Value)
                        {
                            VATProduktow = vat ?? 0;
                            VATDostawyStr = dok_Line.VatS;
                        }

                        List<Dictionary<string, string>> linieKolekcja = new List<Dictionary<string, string>>();
                        // Attributes are exported only with Zam.ExpAtrybut, a combination id above
                        // zero and a parent product with a reference. In that case the line Symbol
                        // becomes the parent's reference, and the combination's option pairs are
                        // collected.
                        if (Wejscie.Zam.ExpAtrybut)
                        {
                            if (p.product_attribute_id != null)
                            {
                                if (p.product_attribute_id.Value > 0)
                                {
                                    if (!string.IsNullOrWhiteSpace(xProdukty[p.product_id.Value].reference))
                                    {
                                        dok_Line.Symbol = xProdukty[p.product_id.Value].reference;
                                        if (p.product_attribute_id != null)
                                        {
                                            if (xKombinacje.ContainsKey(p.product_attribute_id.Value))
                                            {
                                                // Walks the combination's option values in the order
                                                // the shop returned them, so the order of the
                                                // collected pairs follows the response.
                                                foreach (prestashopCombinationAssociationsProduct_option_valuesProduct_option_value _attr in xKombinacje[p.product_attribute_id.Value].associations.product_option_values.product_option_value)
                                                {
                                                    prestashopProduct_option_value _product_Option_Value = xProductOptionValues.Where(a => a.id == _attr.id).FirstOrDefault();
                                                    if (_product_Option_Value != null)
                                                    {
                                                        // Takes the first entry of the option value's name
                                                        // list and skips values whose name is blank.
                                                        string name_nazwa2 = _product_Option_Value.name.FirstOrDefault().Value;
                                                        if (!string.IsNullOrWhiteSpace(name_nazwa2))
                                                        {
                                                            // Finds the option group of the value through
                                                            // id_attribute_group, to use its name as the
                                                            // attribute label.
                                                            prestashopProduct_option _prestashopProduct_Option = xProductOptions.Where(a => a.id == _product_Option_Value.id_attribute_group.Value).FirstOrDefault();
                                                            if (_prestashopProduct_Option != null)
                                                            {
                                                                string name_nazwa = _prestashopProduct_Option.name.FirstOrDefault().Value;
                                                                if (!string.IsNullOrWhiteSpace(name_nazwa))
                                                                {
                                                                    // Each pair is stored as a one-entry dictionary in a
                                                                    // list, which keeps the order and allows repeated
                                                                    // labels.
                                                                    linieKolekcja.Add(new Dictionary<string, string>() { { name_nazwa, name_nazwa2 } });
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }

                                }
                            }
                        }
                        // Only the first two pairs are used. The first fills Nazwa and Wartosc,
                        // the second Nazwa2 and Wartosc2, then the loop stops. Opis becomes
                        // "Color: Red, Size: M", or "Color: Red, " with one pair.
                        int licznikS = 0;
                        foreach (var item in linieKolekcja)
                        {
                            if (licznikS == 0)
                            {
                                dok_Cecha = new bralaVik.web.dok_cecha();
                                if (!string.IsNullOrWhiteSpace(p.product_reference))
                                {
                                    // The feature Symbol is set only when the line's own reference
                                    // differs from the parent's after trimming. For example,
                                    // parent "ABC" and line "ABC-RED" give "ABC-RED".
                                    if (xProdukty[p.product_id.Value].reference.Trim() != p.product_reference.Trim())
                                    {
                                        dok_Cecha.Symbol = p.product_reference;
                                    }
                                }

                                dok_Cecha.Nazwa = item.FirstOrDefault().Key;


                                dok_Cecha.Wartosc = item.FirstOrDefault().Value;
                                dok_Line.Opis = string.Format("{0}: {1}, ", item.FirstOrDefault().Key, item.FirstOrDefault().Value);

                                licznikS++;
                            }
                            else if (licznikS == 1)
                            {
                                dok_Cecha.Nazwa2 = item.FirstOrDefault().Key;
                                dok_Cecha.Wartosc2 = item.FirstOrDefault().Value;
                                dok_Line.Opis += string.Format("{0}: {1}", item.FirstOrDefault().Key, item.FirstOrDefault().Value);
                                break;
                            }

                        }
                        // licznikS stays 1 after the second pair because of the break, so the
                        // feature is added whenever at least one pair was found.
                        if (licznikS == 1)
                            dok_Line.Cechy.Add(dok_Cecha);
                        dok.Linie.Add(dok_Line);
                    }
                    #endregion

                    //Dodanie kosztu dostawy do dkumentu
                    if (xOrder.total_shipping_tax_incl > 0)
                    {
                        // Shipping becomes a service line with quantity 1. Its own rate is derived
                        // from the shipping net and gross totals, so 10.00 and 12.30 give 23.
                        totalBrutto += xOrder.total_shipping_tax_incl;


                        decimal VATDostawa = xTaxManage.GetTaxRate(xOrder.total_shipping_tax_excl, xOrder.total_shipping_tax_incl);
                        dok_Line = new bralaVik.web.dok_line();
                        dok_Line.Id = i;
                        dok_Line.CzyUsluga = true;
                        dok_Line.Dokument = currentOrderId;
                        dok_Line.Produkt = 0;
                        dok_Line.Opis = dok.Dok_DostawaTekst;
                        dok_Line.Nazwa = "Koszty dostawy";
                        dok_Line.Symbol = "Koszty Dostawy";
                        dok_Line.CenaNetto = xOrder.total_shipping_tax_excl;
                        dok_Line.CenaBrutto = xOrder.total_shipping_tax_incl;
                        dok_Line.CenaZakupu = 0;
                        dok_Line.Ilosc = 1;
                        // Unlike product lines, where Wartosc is a net amount, the shipping line's
                        // Wartosc is set to the gross amount.
                        dok_Line.Wartosc = dok_Line.CenaBrutto;
                        dok_Line.Vat = 0;

                        // With Zam.VATDostawa and at least one product line, shipping takes the
                        // highest product rate and its code, and the symbol gets the code
                        // appended. For example, "23" gives "Koszty Dostawy 23".
                        if (Wejscie.Zam.VATDostawa && VATProduktow != null)
                        {
                            dok_Line.VatS = VATDostawyStr;
                            dok_Line.VatW = VATProduktow.Value / 100;
                            dok_Line.Symbol = string.Format("Koszty Dostawy {0}", VATDostawyStr);
                        }
                        else
                        {
                            // Otherwise the rate derived from the shipping totals is used for both
                            // the text and the fraction.
                            dok_Line.VatS = VATDostawa.ToString();
                            dok_Line.VatW = VATDostawa / 100;
                        }
                        dok_Line.JM = 0;
                        dok_Line.Jms = "szt.";
                        dok.Linie.Add(dok_Line);
                    }
                    lock (Wyjscie.ListaZam.Dokumenty)
                    {
                        // The document is added only after every step succeeded, so a failing
                        // order never leaves a partial document in the output.
                        Wyjscie.ListaZam.Dokumenty.Add(dok);
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged with the order id and stack trace, and the loop moves
                    // on to the next order.
                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy zamówieniu nr {0}. Opis: {1}", xOrder.id, ex.Message), StackTrace=ex.StackTrace, ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                }


            }
            return true;
        }
        /// <summary>
        /// Delegates to CheckOrderImplementation with CurrentOrders and ErpOrders, and passes the
        /// explicit id only when one is given. Pobierz calls it without an id and uses the returned
        /// Id as the existing-record reference.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id=null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Sending documents to the shop is not handled here; the method always reports false.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            return false;
        }

        /// <summary>
        /// Removal is not supported and always reports false without touching the shop.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return false;
        }
    }
}
