/*
 * Creates pairs of FS and FZ documents in two Subiekt databases from DropShippingOrder lines,
 * working through the InsERT COM objects. B2BPZ groups the lines and, for each group, calls AddFS
 * against DestinationConnectionInfo with data.SourceTaxID as the customer. Only if that succeeds
 * does it call AddFZ against SourceConnectionInfo with the distributor's tax ID, passing on the
 * saved FS number. Both builders run on their own STA thread, open a session with StartSubiekt,
 * resolve the customer and products with the Find helpers, and set the payment with ApplyPayments.
 * They report every failure in the returned Message instead of throwing, so the connection
 * properties must be set before B2BPZ runs.
 */
using lormeVan.Set.PZ;
using lormeVan.Set.Zamowienia;
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using lormeVan.Set.Connection;
using lormeVan.Set.Faktury;
using System.Threading;
using Message = lormeVan.Set.PZ.Message;

namespace Integration.Subiekt
{
    /// <summary>
    /// Implements IPZ. The Subiekt session object is never kept on the instance: each AddFS or
    /// AddFZ call starts its own session and releases it before returning.
    /// </summary>
    class PzDocumentService : IPZ
    {
        private ConnectionInfo sourceConnectionInfo;
        /// <summary>
        /// Connection read by AddFZ. StartSubiekt takes the auth mode, SQL credentials, server,
        /// database and operator login from it.
        /// </summary>
        public ConnectionInfo SourceConnectionInfo { get => sourceConnectionInfo; set => sourceConnectionInfo = value; }
        private ConnectionInfo destinationConnectionInfo;
        /// <summary>
        /// Connection read by AddFS, so the FS document of every pair is written to this database.
        /// </summary>
        public ConnectionInfo DestinationConnectionInfo { get => destinationConnectionInfo; set => destinationConnectionInfo = value; }
        private String errMsg;
        /// <summary>
        /// StartSubiekt sets this to the exception message when a session cannot be started. This
        /// class never clears it, so it can still hold a message from an earlier call.
        /// </summary>
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        private Object conn;
        public object Conn { get => conn; set => conn = value; }

        private Object trans;

        public Object Trans { get => trans; set => trans = value; }
        private lormeVan.Set.Connection.Wejcie dane;
        public lormeVan.Set.Connection.Wejcie Dane { get => dane; set => dane = value; }
        /// <summary>
        /// Does no document work. For any input it returns a one-element list holding a failed
        /// Message with a fixed text, and nothing is written to either database.
        /// </summary>
        public List<Message> AddPZ(List<DropShippingOrder> orders, Boolean flag)
        {
            return new List<Message>
            {
                new Message
                {
                    Result=false,
                    Msg="Subiekt GT implementacja nie jest obsługiwana"
                }
            };
        }
        /// <summary>
        /// Builds and saves one FS in the destination database from the given lines and returns a
        /// Message: on success Id is the document identifier and Msg its full number. On failure
        /// Result is false and Msg holds the reason. The COM work runs on a separate STA thread
        /// while the caller waits.
        /// </summary>
        private Message AddFS(List<DropShippingOrder> orders, String orderNumber, long shopId, string comment, string customerTaxId, int distributorId, int warehouseId, bool netPrices, int priceLevelId, int stockEffect, String currencyCode, Dane pzData)
        {
            // The thread body stores its outcome here. After Join the task is already completed,
            // so reading Result at the end returns at once.
            var completion = new TaskCompletionSource<Message>();
            var t = new Thread(() =>
            {
                // Starts out as a success. Any failed check or exception switches it to false, and
                // only a result that is still true leads to Przelicz, ApplyPayments and Zapisz.
                Message rezultat = new Message
                {
                    Msg = "Wykonano pomyślnie PZ",
                    Result = true,
                    Id = 0,
                    StackTrace = string.Empty,
                    DocumentType = 5
                };
                InsERT.Subiekt subiekt = null;
                try
                {
                    // A null return means StartSubiekt caught a failure and left its text in
                    // ErrMsg. That case is handled in the else branch below.
                    subiekt = StartSubiekt(DestinationConnectionInfo);
                    if (subiekt != null)
                    {
                        // Set on the session before DodajFS, so the new document uses warehouseId.
                        subiekt.MagazynId = warehouseId;
                        SuDokument document = subiekt.SuDokumentyManager.DodajFS();
                        document.KontrolaRezerwacjiTowaru = KontrolaRezerwacjiTowaruEnum.gtaKontrolaRezerwacjiWgUstawienParametrow;
                        try
                        {
                            document.Tytul = "Zakup towarów dotyczy rezerwacji";
                            document.Uwagi = $"{AppResource.PoleZamówienie}: " + comment;
                            document.PoziomCenyId = priceLevelId;
                            // The document is always computed from gross prices. Each line still
                            // chooses below whether PurchasePrice goes into its net or gross price
                            // field.
                            document.LiczonyOdCenNetto = false;
                            document.LiczonyOdCenBrutto = true;
                            document.DataWystawienia = DateTime.Now;
                            document.DataMagazynowa = DateTime.Now;
                            document.DataOtrzymania = DateTime.Now;
                            document.WalutaSymbol = currencyCode; document.WalutaKurs = 1;
                            document.TerminRealizacji = DateTime.Now;
                            // B2BPZ passes data.SourceTaxID here. Lookup exceptions come back as
                            // null, which ends this call as a failure whose message has the tax ID
                            // appended.
                            Kontrahent customer = FindCustomerByTaxId(customerTaxId, subiekt);
                            if (customer == null)
                            {
                                rezultat.Result = false;
                                rezultat.Msg = AppResource.MsgError5 + customerTaxId;
                            }
                            else
                            {
                                document.KontrahentId = customer.Identyfikator;
                                decimal total;
                                total = 0;
                                // Stops at the first line with an empty SKU or with no matching
                                // product. Lines added before that stay on the unsaved document,
                                // and Msg names the offending SKU.
                                foreach (var item in orders)
                                {
                                    if (string.IsNullOrEmpty(item.SKU))
                                    {
                                        rezultat.Result = false;
                                        rezultat.Id = 0;
                                        rezultat.Msg = string.Format(AppResource.MsgError4, item.SKU);
                                        break;
                                    }
                                    // The number argument is empty, so FindProduct only searches
                                    // by tw_Symbol.
                                    Towar product = FindProduct(item.SKU, string.Empty, subiekt);
                                    if (product == null)
                                    {
                                        rezultat.Result = false;
                                        rezultat.Id = 0;
                                        rezultat.Msg = string.Format(AppResource.MsgError3, item.SKU);
                                        break;
                                    }
                                    if (product != null)
                                    {
                                        // The position is dynamic, so its property names are
                                        // resolved at run time against the COM object returned by
                                        // DodajTowar.
                                        dynamic position = document.Pozycje.DodajTowar(product.Identyfikator);
                                        position.VatId = product.SprzedazVatId;
                                        position.IloscJm = item.Qty;
                                        position.Jm = product.SprzedazJm;
                                        // The line's own CenyNetto flag picks the price field. The
                                        // discount is forced to 0 either way, so the value before
                                        // discount is the line value.
                                        if (item.CenyNetto)
                                        {
                                            position.CenaNettoPrzedRabatem = item.PurchasePrice;
                                            position.RabatProcent = 0;
                                        }
                                        else
                                        {
                                            position.CenaBruttoPrzedRabatem = item.PurchasePrice;
                                            position.RabatProcent = 0;
                                        }
                                        // Sums each line's gross value before discount into the
                                        // payment amount. For example, lines worth 100.00 and
                                        // 23.50 give a total of 123.50.
                                        total += (decimal)position.WartoscBruttoPrzedRabatem;
                                    }
                                }
                                // The status is set whether or not the lines were all accepted,
                                // but it only reaches the database through the Zapisz below.
                                document.StatusDokumentu = SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWywolany;
                                if (rezultat.Result)
                                {
                                    // Przelicz runs before the payment is assigned, and both run
                                    // only when the customer and every line were accepted.
                                    document.Przelicz();
                                    ApplyPayments(pzData.DestinationPaymentId, total, document, pzData.DestinationPayments);
                                }
                                if (rezultat.Result)
                                {
                                    // After Zapisz, Msg is replaced by NumerPelny. B2BPZ passes
                                    // that value to AddFZ as the original number of the matching
                                    // FZ.
                                    document.Zapisz();
                                    rezultat.Id = document.Identyfikator;
                                    rezultat.Msg = document.NumerPelny;
                                    document.Zamknij();
                                    rezultat.Result = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            rezultat.Result = false;
                            // Reads a document number out of messages shaped like "... GT: Nr: 123
                            // ...". Splitting on spaces gives the tokens "GT:", "Nr:" and "123".
                            // The token after "Nr:" is taken as the number, and "FS/123" is then
                            // loaded.
                            if (ex.Message.Contains("GT:") && ex.Message.Contains("Nr:"))
                            {
                                var parts = ex.Message.Split(' ');
                                var index = 0;
                                foreach (var item in parts)
                                {
                                    if (item.Contains("GT:") && parts[index + 1] == "Nr:")
                                    {
                                        rezultat.Msg = (parts[index + 2]);
                                        // If a document with that number can be loaded, the call
                                        // counts as a success carrying its Id. B2BPZ then goes on
                                        // to create the FZ as for a new save.
                                        InsERT.SuDokument existingDocument = subiekt.SuDokumentyManager.Wczytaj($"FS/{rezultat.Msg}");
                                        if (existingDocument != null)
                                        {
                                            rezultat.Result = true;
                                            rezultat.Id = existingDocument.Identyfikator;
                                        }
                                        else
                                        {
                                            rezultat.Result = false;
                                            rezultat.Msg = ex.Message;
                                        }
                                    }
                                    index++;
                                }
                            }
                            else if (ex.Message.Contains("GT:"))
                            {
                                // Passes the text between the first and second colon to
                                // Error.GetError. For "x GT: abc", splitting on ':' gives "x GT"
                                // and " abc", so "abc" is looked up. An empty or null answer keeps
                                // the raw message.
                                string errorText = Error.GetError(ex.Message.Split(':')[1].Trim());
                                if (string.IsNullOrEmpty(errorText))
                                    rezultat.Msg = ex.Message;
                                else
                                    rezultat.Msg = errorText;
                            }
                            else
                            {
                                rezultat.Msg = ex.Message;
                            }
                            rezultat.StackTrace = ex.StackTrace;
                        }
                        // Runs after both the success path and the inner catch. An exception
                        // thrown here is taken by the outer catch.
                        subiekt.Zakoncz();
                    }
                    else
                    {
                        rezultat.Result = false;
                        // StartSubiekt returned null. The detailed reason is left in ErrMsg, and
                        // this Message carries AppResource.Msg5.
                        rezultat.Msg = AppResource.Msg5;
                    }
                }
                catch (Exception ex)
                {
                    // Handles failures while starting the session, setting the warehouse, adding
                    // the document or calling Zakoncz. It decodes "GT:" messages the same way as
                    // the inner catch, but does not look up an existing document.
                    rezultat.Result = false;
                    if (ex.Message.Contains("GT:"))
                    {
                        string errorText = Error.GetError(ex.Message.Split(':')[1].Trim());
                        if (string.IsNullOrEmpty(errorText))
                            rezultat.Msg = ex.Message;
                        else
                            rezultat.Msg = errorText;
                    }
                    else
                    {
                        rezultat.Msg = ex.Message;
                    }
                    rezultat.StackTrace = ex.StackTrace;
                }
                if (subiekt != null)
                {
                    // Releases the runtime callable wrapper of the session object on the same STA
                    // thread that created it, instead of leaving it to the finalizer.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(subiekt);
                }
                // Reached after either catch, so the waiting caller receives the Message built
                // above.
                completion.SetResult(rezultat);
            });

            // The Subiekt COM objects are created and used only inside this
            // single-threaded-apartment thread. Join blocks the caller until the document work is
            // finished.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            return completion.Task.Result;
        }
        /// <summary>
        /// Puts the whole amount on exactly one payment field of the document, or on none. A
        /// paymentId below 1 selects a fixed kind of payment. Otherwise the id is looked up in the
        /// payments list, and the matching entry's fp_Typ decides the field.
        /// </summary>
        public void ApplyPayments(int paymentId, decimal amount, InsERT.SuDokument document, List<ERPPayment> payments)
        {
            // -2 sends the amount to the transfer field. 0, -1 and every other value below 1 send
            // it to the cash field.
            if (paymentId < 1)
            {
                if (paymentId == -2)
                {
                    document.PlatnoscPrzelewKwota = amount;
                }
                else
                {
                    document.PlatnoscGotowkaKwota = amount;
                }
            }
            else
            {
                // Matches on fp_Id. If no entry matches, no payment field is set and the document
                // keeps its defaults.
                ERPPayment payment = payments.Where(p => p.fp_Id == paymentId).FirstOrDefault();
                if (payment != null)
                {
                    // Type 0 sets the Kredyt fields, types 1 and 2 both set the Karta fields, and
                    // type 3 sets the Raty fields. Any other type puts the amount on cash without
                    // an Id.
                    switch (payment.fp_Typ)
                    {
                        case 0:
                            document.PlatnoscKredytKwota = amount;
                            document.PlatnoscKredytId = payment.fp_Id;
                            break;
                        case 1:
                            document.PlatnoscKartaId = payment.fp_Id;
                            document.PlatnoscKartaKwota = amount;
                            break;
                        case 2:
                            document.PlatnoscKartaId = payment.fp_Id;
                            document.PlatnoscKartaKwota = amount;
                            break;
                        case 3:
                            document.PlatnoscRatyId = payment.fp_Id;
                            document.PlatnoscRatyKwota = amount;
                            break;
                        default:
                            document.PlatnoscGotowkaKwota = amount;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the contractor found with the gtaKontrahentWgNip lookup mode, or null. Any
        /// exception from the lookup, such as no match, is swallowed and also gives null.
        /// </summary>
        private Kontrahent FindCustomerByTaxId(string taxId, InsERT.Subiekt subiekt)
        {
            Kontrahent customer = null;
            try
            {
                customer = subiekt.KontrahenciManager.WczytajKontrahentaWg(taxId, KontrahentParamWyszukEnum.gtaKontrahentWgNip);
            }
            catch (Exception)
            {
                customer = null;
            }
            return customer;
        }
        /// <summary>
        /// Builds a GT connector from the connection info and starts a session, returning the
        /// Subiekt object or null. Any exception is caught: its message goes to ErrMsg and null is
        /// returned.
        /// </summary>
        private InsERT.Subiekt StartSubiekt(ConnectionInfo connectionInfo)
        {
            InsERT.Subiekt subiekt = null;
            try
            {
                GT gt = new GT();
                gt.Produkt = ProduktEnum.gtaProduktSubiekt;
                // Unless Windows authentication is chosen, mixed authentication is used with the
                // SQL user and password. The operator login below is set in both cases.
                if (!connectionInfo.IsWindowsAuthentication)
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;
                    gt.Uzytkownik = connectionInfo.UserName;
                    gt.UzytkownikHaslo = connectionInfo.Password;
                }
                else
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                gt.Serwer = connectionInfo.Server;
                gt.Baza = connectionInfo.DatabaseName;
                gt.Operator = connectionInfo.AppUserName;
                gt.OperatorHaslo = connectionInfo.AppPassword;
                var startFlags = 6;
                // The result is cast to InsERT.Subiekt. A failed start or cast throws, which the
                // catch below turns into a null return.
                subiekt = (InsERT.Subiekt)gt.Uruchom(2, startFlags);
                if (subiekt != null)
                {
                    var version = subiekt.Wersja;
                    // Hides the application window if it is visible, so the session runs without
                    // showing its UI.
                    if (subiekt.Okno.Widoczne)
                    {
                        subiekt.Okno.Widoczne = false;
                    }
                    var databaseName = subiekt.Baza.Nazwa;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                subiekt = null;
            }
            return subiekt;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted filter literal; for example,
        /// a'b becomes a''b. Null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }
        /// <summary>
        /// Returns the first product matching the filters, or null. Any exception while opening or
        /// reading a collection also gives null.
        /// </summary>
        private Towar FindProduct(string symbol, string number, InsERT.Subiekt subiekt)
        {
            Towar product = null;
            TowaryKolekcja products = null;
            try
            {
                // With a number, the first search needs both tw_Nr equal to the number and tw_EAN
                // equal to the symbol argument.
                if (!string.IsNullOrEmpty(number))
                {
                    products =
                    subiekt.TowaryManager.OtworzKolekcje
                    (string.Format("tw_Nr = '{0}' and tw_EAN = '{1}'", EscapeSqlValue(number), EscapeSqlValue(symbol)),
                    "tw_Nr+tw_Symbol");
                    if (products.Liczba > 0)
                    {
                        // Takes only the first item in the collection's sort order, so duplicates
                        // after it are ignored.
                        foreach (var item in products)
                        {
                            product = (Towar)item;
                            break;
                        }
                    }
                }
                // Falls back to a tw_Symbol match when no number was given or the first search
                // found nothing. For symbol AB'C the filter is tw_Symbol = 'AB''C'.
                if (product == null)
                {
                    products =
                    subiekt.TowaryManager.OtworzKolekcje
                    (string.Format("tw_Symbol = '{0}'", EscapeSqlValue(symbol)),
                    "tw_Nr+tw_Symbol+tw_EAN");
                    if (products.Liczba > 0)
                    {
                        foreach (var item in products)
                        {
                            product = (Towar)item;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                product = null;
                products = null;
            }
            return product;
        }

        /// <summary>
        /// Groups the lines and creates one FS/FZ pair per group, collecting the Messages in order.
        /// For each group the FZ result comes first when the FS succeeded, and the FS result comes
        /// second. If any exception escapes, a failed Message is appended and the results gathered
        /// so far are kept.
        /// </summary>
        public List<Message> B2BPZ(List<DropShippingOrder> orders, Dane data)
        {
            var d = new List<Message>();
            try
            {
                // One2One gives one pair per distinct order number and shop, combined with the
                // distributor, warehouse, stock effect, price list, net-price flag and currency.
                if (data.One2One)
                {
                    var orderGroups =
                        from i in orders
                        group i by new
                        {
                            i.OrderNumber,
                            i.ShopId,
                            i.Distributor,
                            i.DistributoraTaxID,
                            i.DistributorId,
                            i.Warehouse,
                            i.SkutekMagazynowy,
                            i.Cennik,
                            i.CenyNetto,
                            i.Waluta
                        } into g
                        select g.Key;
                    // The keys are materialised first, and each key then re-filters orders on the
                    // same fields, so every line falls into exactly one group.
                    var keys = orderGroups.ToList();
                    foreach (var item in keys)
                    {
                        var groupOrders = orders.Where(a =>
                        a.OrderNumber == item.OrderNumber &&
                        a.ShopId == item.ShopId &&
                        a.Distributor == item.Distributor &&
                        a.DistributoraTaxID == item.DistributoraTaxID &&
                        a.DistributorId == item.DistributorId &&
                        a.Warehouse == item.Warehouse &&
                        a.SkutekMagazynowy == item.SkutekMagazynowy &&
                        a.Cennik == item.Cennik &&
                        a.CenyNetto == item.CenyNetto &&
                        a.Waluta == item.Waluta).ToList();
                        // The FS goes to the destination database with data.SourceTaxID as its
                        // customer. The comment text carries the order number and the distributor.
                        var fsResult = AddFS(groupOrders, item.OrderNumber, item.ShopId, $"Dotyczy rezerwacji z zamówienia {item.OrderNumber} - {item.Distributor}", data.SourceTaxID, item.DistributorId, item.Warehouse, item.CenyNetto, item.Cennik, item.SkutekMagazynowy, item.Waluta, data);
                        // An FZ is attempted only when the FS succeeded, and it receives the FS
                        // full number held in fsResult.Msg.
                        if (fsResult.Result)
                        {
                            var fzResult = AddFZ(groupOrders, item.OrderNumber, item.ShopId, $"Dotyczy rezerwacji z zamówienia {item.OrderNumber} - {item.Distributor}", item.DistributoraTaxID, item.DistributorId, item.Warehouse, item.CenyNetto, item.Cennik, item.SkutekMagazynowy, item.Waluta, data, fsResult.Msg);
                            d.Add(fzResult);
                        }
                        d.Add(fsResult);
                    }
                }
                else
                {

                    // Without One2One, lines from different orders and shops are pooled, grouped
                    // only by the distributor, warehouse, stock effect, price list, net-price flag
                    // and currency.
                    var distributorGroups =
                        from i in orders
                        group i by new
                        {
                            i.Distributor,
                            i.DistributoraTaxID,
                            i.DistributorId,
                            i.Warehouse,
                            i.SkutekMagazynowy,
                            i.Cennik,
                            i.CenyNetto,
                            i.Waluta
                        } into g
                        select g.Key;
                    var keys = distributorGroups.ToList();
                    foreach (var item in keys)
                    {
                        var groupOrders = orders.Where(a =>
                        a.Distributor == item.Distributor &&
                        a.DistributoraTaxID == item.DistributoraTaxID &&
                        a.DistributorId == item.DistributorId &&
                        a.Warehouse == item.Warehouse &&
                        a.SkutekMagazynowy == item.SkutekMagazynowy &&
                        a.Cennik == item.Cennik &&
                        a.CenyNetto == item.CenyNetto &&
                        a.Waluta == item.Waluta).ToList();

                        // Merges lines with the same SKU by adding each quantity onto the first
                        // line kept for that SKU. For example, X×2 and X×3 from two orders plus
                        // Y×1 become X×5 and Y×1.
                        List<DropShippingOrder> mergedOrders = new List<DropShippingOrder>();
                        foreach (var itemToGroup in groupOrders)
                        {
                            var existing = mergedOrders.Where(a => a.SKU == itemToGroup.SKU).FirstOrDefault();
                            if (existing == null)
                            {
                                mergedOrders.Add(itemToGroup);
                            }
                            else
                            {
                                existing.Qty = existing.Qty + itemToGroup.Qty;
                            }
                        }
                        // Lists each distinct order number once, in first-seen order, for example
                        // "A1, A2". This list is used as the order number and in the comment.
                        var orderNumbers = string.Join(", ", groupOrders.GroupBy(a => a.OrderNumber).Select(a => a.Key));
                        // The shop id comes from data.ShopId here, because the group can span
                        // several shops.
                        var fsResult = AddFS(mergedOrders, orderNumbers, data.ShopId, $"Dotyczy rezerwacji z zamówienia {orderNumbers} - {item.Distributor}", data.SourceTaxID, item.DistributorId, item.Warehouse, item.CenyNetto, item.Cennik, item.SkutekMagazynowy, item.Waluta, data);
                        if (fsResult.Result)
                        {
                            var fzResult = AddFZ(mergedOrders, orderNumbers, data.ShopId, $"Dotyczy rezerwacji z zamówienia {orderNumbers} - {item.Distributor}", item.DistributoraTaxID, item.DistributorId, item.Warehouse, item.CenyNetto, item.Cennik, item.SkutekMagazynowy, item.Waluta, data, fsResult.Msg);
                            d.Add(fzResult);
                        }
                        d.Add(fsResult);
                    }
                }

            }
            catch (Exception ex)
            {
                d.Add(new Message
                {
                    Id = 0,
                    Result = false,
                    Msg = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
            return d;
        }
        /// <summary>
        /// Builds and saves one FZ in the source database for the distributor, mirroring AddFS. The
        /// differences are the connection, the warehouse source, the payment settings, the customer
        /// tax ID and the original number taken from the FS. It returns the same kind of Message,
        /// with DocumentType 6.
        /// </summary>
        private Message AddFZ(List<DropShippingOrder> orders, String orderNumber, long shopId, string comment, string customerTaxId, int distributorId, int warehouseId, bool netPrices, int priceLevelId, int stockEffect, String currencyCode, Dane pzData, String Id)
        {
            var completion = new TaskCompletionSource<Message>();
            var t = new Thread(() =>
            {
                Message rezultat = new Message
                {
                    Msg = "Wykonano pomyślnie FZ",
                    Result = true,
                    Id = 0,
                    StackTrace = string.Empty,
                    DocumentType = 6
                };
                InsERT.Subiekt subiekt = null;
                try
                {
                    // Opens a session on the source database, unlike AddFS, which uses the
                    // destination database.
                    subiekt = StartSubiekt(SourceConnectionInfo);
                    if (subiekt != null)
                    {
                        // The warehouse is taken from the first line's OrderWarehouse, not from
                        // warehouseId. An empty list makes FirstOrDefault return null, and the
                        // exception lands in the outer catch as a failed result.
                        subiekt.MagazynId = orders.FirstOrDefault().OrderWarehouse;
                        SuDokument document = subiekt.SuDokumentyManager.DodajFZ();
                        document.KontrolaRezerwacjiTowaru = KontrolaRezerwacjiTowaruEnum.gtaKontrolaRezerwacjiWgUstawienParametrow;
                        try
                        {
                            // Id is the full number of the FS saved by AddFS, which links the two
                            // documents.
                            document.NumerOryginalny = Id;
                            document.Uwagi = $"{AppResource.PoleZamówienie}: " + comment;
                            document.PoziomCenyId = priceLevelId;
                            document.LiczonyOdCenNetto = false;
                            document.LiczonyOdCenBrutto = true;
                            document.DataWystawienia = DateTime.Now;
                            document.DataMagazynowa = DateTime.Now;
                            document.DataOtrzymania = DateTime.Now;
                            document.WalutaSymbol = currencyCode; document.WalutaKurs = 1;
                            document.TerminRealizacji = DateTime.Now;
                            // B2BPZ passes the distributor's tax ID here, so the FZ is issued
                            // against the distributor as contractor.
                            Kontrahent customer = FindCustomerByTaxId(customerTaxId, subiekt);
                            if (customer == null)
                            {
                                rezultat.Result = false;
                                rezultat.Msg = AppResource.MsgError5 + customerTaxId;
                            }
                            else
                            {
                                document.KontrahentId = customer.Identyfikator;
                                decimal total;
                                total = 0;
                                foreach (var item in orders)
                                {
                                    if (string.IsNullOrEmpty(item.SKU))
                                    {
                                        rezultat.Result = false;
                                        rezultat.Id = 0;
                                        rezultat.Msg = string.Format(AppResource.MsgError4, item.SKU);
                                        break;
                                    }
                                    Towar product = FindProduct(item.SKU, string.Empty, subiekt);
                                    if (product == null)
                                    {
                                        rezultat.Result = false;
                                        rezultat.Id = 0;
                                        rezultat.Msg = string.Format(AppResource.MsgError3, item.SKU);
                                        break;
                                    }
                                    if (product != null)
                                    {
                                        dynamic position = document.Pozycje.DodajTowar(product.Identyfikator);
                                        position.VatId = product.SprzedazVatId;
                                        position.IloscJm = item.Qty;
                                        position.Jm = product.SprzedazJm;
                                        if (item.CenyNetto)
                                        {
                                            position.CenaNettoPrzedRabatem = item.PurchasePrice;
                                            position.RabatProcent = 0;
                                        }
                                        else
                                        {
                                            position.CenaBruttoPrzedRabatem = item.PurchasePrice;
                                            position.RabatProcent = 0;
                                        }
                                        total += (decimal)position.WartoscBruttoPrzedRabatem;
                                    }
                                }
                                document.StatusDokumentu = SubiektDokumentStatusEnum.gtaSubiektDokumentStatusWywolany;
                                if (rezultat.Result)
                                {
                                    document.Przelicz();
                                    // Uses the source-side payment id and list, while AddFS uses
                                    // the destination-side pair.
                                    ApplyPayments(pzData.SourcePaymentId, total, document, pzData.SourcePayments);
                                }
                                if (rezultat.Result)
                                {
                                    document.Zapisz();
                                    rezultat.Id = document.Identyfikator;
                                    rezultat.Msg = document.NumerPelny;
                                    document.Zamknij();
                                    rezultat.Result = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            rezultat.Result = false;
                            if (ex.Message.Contains("GT:") && ex.Message.Contains("Nr:"))
                            {
                                var parts = ex.Message.Split(' ');
                                var index = 0;
                                foreach (var item in parts)
                                {
                                    if (item.Contains("GT:") && parts[index + 1] == "Nr:")
                                    {
                                        rezultat.Msg = (parts[index + 2]);
                                        // The same number recovery as in AddFS, but the lookup
                                        // uses the FZ/ prefix, so an existing FZ with the parsed
                                        // number counts as a success.
                                        InsERT.SuDokument existingDocument = subiekt.SuDokumentyManager.Wczytaj($"FZ/{rezultat.Msg}");
                                        if (existingDocument != null)
                                        {
                                            rezultat.Result = true;
                                            rezultat.Id = existingDocument.Identyfikator;
                                        }
                                        else
                                        {
                                            rezultat.Result = false;
                                            rezultat.Msg = ex.Message;
                                        }
                                    }
                                    index++;
                                }
                            }
                            else if (ex.Message.Contains("GT:"))
                            {
                                string errorText = Error.GetError(ex.Message.Split(':')[1].Trim());
                                if (string.IsNullOrEmpty(errorText))
                                    rezultat.Msg = ex.Message;
                                else
                                    rezultat.Msg = errorText;
                            }
                            else
                            {
                                rezultat.Msg = ex.Message;
                            }
                            rezultat.StackTrace = ex.StackTrace;
                        }
                        // Ends the session after success or after the inner catch. An exception
                        // from here goes to the outer catch.
                        subiekt.Zakoncz();
                    }
                    else
                    {
                        rezultat.Result = false;
                        rezultat.Msg = AppResource.Msg5;
                    }
                }
                catch (Exception ex)
                {
                    rezultat.Result = false;
                    if (ex.Message.Contains("GT:"))
                    {
                        string errorText = Error.GetError(ex.Message.Split(':')[1].Trim());
                        if (string.IsNullOrEmpty(errorText))
                            rezultat.Msg = ex.Message;
                        else
                            rezultat.Msg = errorText;
                    }
                    else
                    {
                        rezultat.Msg = ex.Message;
                    }
                    rezultat.StackTrace = ex.StackTrace;
                }
                if (subiekt != null)
                {
                    // Releases the session wrapper on the STA thread that created it.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(subiekt);
                }
                completion.SetResult(rezultat);
            });

            // The same STA thread pattern as AddFS: the caller blocks in Join until the Message is
            // set.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            return completion.Task.Result;
        }
    }
}
