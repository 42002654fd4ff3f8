/*
 * Connects the ERP's order-status export to the Sellasist shop REST API. The lookup methods
 * (GETChannels, GETDeliveries, GETPayments, GETFields, GETstatus) each open a Shops.Sellasist
 * connection from Wejscie, issue a GET, and map the results to ShopStatus lists that start with a
 * placeholder entry with Id 0. Wyslij, WyslijFlaga and WyslijKoniec push an order update. Wyslij
 * may first rewrite order lines through ReplaceLines, then sends additional-field values built by
 * AddField, and then either stops or calls ChangeStatus to PUT the new status. Order field
 * definitions are cached in the static xSellasistFields list, which all instances share; it is
 * loaded from "orders_fields" when empty and extended whenever a field is created. Many paths
 * catch exceptions and report them through ErrMsg instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using bralaVik.ERP;
using bralaVik.ERP.Dokumenty;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Sellasist.Status.Response;
using Newtonsoft.Json;
using static System.Data.Entity.Infrastructure.Design.Executor;
using DocumentFormat.OpenXml.Bibliography;
using ixraLio.Eksport.Interface.Produkt.Request.Sellasist;
using ixraLio.Eksport.Interface.Sellasist.Status.Request;
using System.CodeDom;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.OrderID;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Sources;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Payments;
using AdditionalField = ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Implements IStatus for the Sellasist shop. Callers must fill Wejscie, both the connection
    /// settings and the Status payload, before calling any method, because every API method builds
    /// its connection and request body from it.
    /// </summary>
    internal class Sellasist : IStatus
    {
        /// <summary>
        /// Input read by the methods: ConnStrEmo, CzasPostoju, Login, Url and IdUstawienia build
        /// the connection, and Status carries the order id, target status, lines, flags and PDF
        /// bytes.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Holds the last error text. Each failure overwrites it rather than appending. Only
        /// GETFields resets it to empty at the start; other methods leave an earlier message in
        /// place when they succeed.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Static, so it is shared by every instance for the life of the process. Wyslij and
        /// ChangeStatus load it only when it is empty, and AddField(string, ...) appends each field
        /// it creates. All lookups match on both name and type.
        /// </summary>
        public static List<OrderField> xSellasistFields = new List<OrderField>();

        /// <summary>
        /// Starts with non-null input, output and log objects and an empty ErrMsg, so callers can
        /// read the properties before any call.
        /// </summary>
        public Sellasist()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.ErrMsg = string.Empty;


        }

        public List<ShopStatus> GETChannels()
        {
            // Every method that calls the API repeats this three-step setup before its first
            // DoRequest: construct with the connection string and CzasPostoju, set the login, then
            // force authorization against Url and IdUstawienia.
            var conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            List<ShopStatus> ret = new List<ShopStatus>();
            // The Id 0 entry is always first, so the caller keeps a "no handling" choice even when
            // the request fails. Here its SKU is "0"; the other lookups use an empty SKU.
            ret.Add(new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" });

            try
            {
                // Exceptions from the request or from deserializing the response land in the catch
                // below.
                Interface.Zamowienia.Response.Sellasist.Sources.Source[] sources = conn.DoRequest<Interface.Zamowienia.Response.Sellasist.Sources.Source[]>("sources", SendHelperREST.TypeREST.GET, null);

                // Only HTTP 200 is mapped. Any other code returns just the placeholder and leaves
                // ErrMsg untouched.
                if (conn.LastStatusCode == 200)
                {
                    if (sources != null)
                    {
                        if (sources.Count() > 0)
                        {
                            // Sources with a null id are skipped. int.Parse throws on a
                            // non-numeric id, and the catch turns that into ErrMsg while keeping
                            // entries already added. For example, ids "3" then "x" give the
                            // placeholder plus 3, with ErrMsg set.
                            foreach (ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Sources.Source channel in sources.Where(x => x.id != null))
                            {
                                ret.Add(new ShopStatus() { Id = int.Parse(channel.id), SKU = channel.id.ToString(), Name = channel.name });
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów dostawy. Opis:" + ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Always returns an empty list; no request is made.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> ret = new List<Order>();

            return ret;
        }

        /// <summary>
        /// Always returns only the placeholder; no request is made.
        /// </summary>
        public List<ShopStatus> GETPrices()
        {


            return new List<ShopStatus>() { new ixraLio.Eksport.Interface.Status.ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            var conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            List<ShopStatus> ret = new List<ShopStatus>();
            ret.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            try
            {
                // Each shipment maps id to Id and title to Name, with SKU set to the id as text;
                // for example, id 7 gives SKU "7".
                Interface.Zamowienia.Response.Sellasist.Shipping[] deliveries = conn.DoRequest<Interface.Zamowienia.Response.Sellasist.Shipping[]>("shipments", SendHelperREST.TypeREST.GET, null);

                if (conn.LastStatusCode == 200)
                {
                    if (deliveries != null)
                    {
                        if (deliveries.Count() > 0)
                        {
                            foreach (Interface.Zamowienia.Response.Sellasist.Shipping delivery in deliveries)
                            {
                                ret.Add(new ShopStatus() { Id = delivery.id, SKU = delivery.id.ToString(), Name = delivery.title });
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu sposobów dostawy. Opis:" + ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Unlike the deliveries lookup, this method has no try/catch, so an exception from the
        /// request reaches the caller.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            var conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            List<ShopStatus> ret = new List<ShopStatus>();
            ret.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            Interface.Zamowienia.Response.Sellasist.Payments.Payment[] payments =
                conn.DoRequest<Interface.Zamowienia.Response.Sellasist.Payments.Payment[]>("payments", SendHelperREST.TypeREST.GET, null);

            if (conn.LastStatusCode == 200)
            {
                if (payments != null)
                {
                    if (payments.Count() > 0)
                    {
                        foreach (Interface.Zamowienia.Response.Sellasist.Payments.Payment payment in payments)
                        {
                            // SKU is not set for payments, unlike for deliveries.
                            ret.Add(new ShopStatus() { Id = payment.id, Name = payment.title });
                        };
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Always returns a fixed list; no request is made.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        /// <summary>
        /// Ensures the order field "Faktura w pdf" of type "saledocument" exists in the shop,
        /// creating it when absent, and then lists every order field with EmoType 1.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            // Cleared first, so a message left after this call comes from this call.
            ErrMsg = string.Empty;
            List<ShopStatus> ret = new List<ShopStatus>();
            ret.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            var conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            // The array becomes a list so a newly created field can be appended. No try/catch
            // exists here, so an exception from the request reaches the caller.
            List<ixraLio.Eksport.Interface.Sellasist.Status.Response.OrderField> lFields = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.OrderField[]>("orders_fields", SendHelperREST.TypeREST.GET, null).ToList();

            // A field counts as present only when name, a null file_type and type "saledocument"
            // all match.
            if (lFields.Where(a => a.name == "Faktura w pdf" && a.file_type == null && a.type == "saledocument").FirstOrDefault() == null)
            {
                ixraLio.Eksport.Interface.Sellasist.Status.Request.NewField _field = new ixraLio.Eksport.Interface.Sellasist.Status.Request.NewField()
                {
                    file_type = null,
                    name = "Faktura w pdf",
                    option_type = "single",
                    type = "saledocument"
                };

                ixraLio.Eksport.Interface.Sellasist.Status.Response.GetNewField field = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.GetNewField>("orders_fields", SendHelperREST.TypeREST.POST, _field);
                if (field != null)
                {
                    // A response with a null id stores the field with id 0.
                    lFields.Add(new OrderField() { id = field.id != null ? field.id.Value : 0, file_type = null, name = "Faktura w pdf", type = "saledocument" });
                }
            }

            // LastStatusCode reflects the most recent request: the POST when the field was just
            // created, otherwise the GET.
            if (conn.LastStatusCode == 200)
            {
                foreach (ixraLio.Eksport.Interface.Sellasist.Status.Response.OrderField orderField in lFields)
                {
                    ShopStatus elem = new ShopStatus()
                    {
                        Id = orderField.id,
                        SKU = orderField.id.ToString(),
                        Name = orderField.name,
                        EmoType = 1
                    };

                    ret.Add(elem);
                }
            }
            else
            {
                // On any other code, the raw response body becomes ErrMsg and only the placeholder
                // is returned.
                ErrMsg = conn.LastResponseBody;
            }

            return ret;
        }

        /// <summary>
        /// Returns an empty list with no placeholder entry.
        /// </summary>
        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> ret = new List<ShopStatus>();
            ret.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            try
            {
                var conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                ixraLio.Eksport.Interface.Sellasist.Status.Response.Statuses.Status[] lstatuses = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.Statuses.Status[]>("statuses", SendHelperREST.TypeREST.GET, null);

                if (conn.LastStatusCode == 200)
                {
                    // A null array throws inside the try and ends up in ErrMsg; in that case only
                    // the placeholder is returned.
                    foreach (ixraLio.Eksport.Interface.Sellasist.Status.Response.Statuses.Status _status in lstatuses)
                    {
                        ret.Add(new ShopStatus()
                        {
                            Id = _status.id,
                            SKU = string.Empty,
                            Name = _status.name,
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd podczas pobierania statusów. Opis: " + ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Returns an empty list with no placeholder entry; no request is made.
        /// </summary>
        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> ret = new List<ShopStatus>();



            return ret;
        }

        /// <summary>
        /// Resolves the Sellasist product id for an ERP line. It searches by symbol or EAN, and
        /// when nothing with an id is found it creates a minimal product and returns the new id. It
        /// uses the caller's connection and touches no instance state.
        /// </summary>
        public static int ProductId(Linia product, bool searchEAN, bool isURLEncode, Shops.Sellasist conn)
        {

            int productId = 0;

            var tpproduct = ixraLio.Eksport.Interface.Produkt.Sellasist.GetProduct(product.Symbol, product.EAN, searchEAN, isURLEncode, conn);

            // Retries as a plain symbol search when the EAN search found nothing. For example,
            // with searchEAN true and no EAN match, GetProduct runs again with false.
            if (tpproduct == null && searchEAN == true)
            {
                tpproduct = ixraLio.Eksport.Interface.Produkt.Sellasist.GetProduct(product.Symbol, product.EAN, false, isURLEncode, conn);
            }

            // A found product without an id is handled like a missing one, so a new product is
            // created.
            if (tpproduct != null && tpproduct.id.HasValue == true)
            {
                productId = tpproduct.id.Value;
            }
            else
            {
                // The new product takes its price, EAN, symbol, weight, VAT rate and name from the
                // ERP line, with currency PLN, quantity 0 and status 1.
                Eksport.Interface.Produkt.Request.Sellasist.Product czyProdukt = new ixraLio.Eksport.Interface.Produkt.Request.Sellasist.Product()
                {
                    catalog = string.Empty,
                    category_id = 0,
                    description = string.Empty,
                    ean = product.EAN,
                    currency = "PLN",
                    description_short = string.Empty,
                    manufacturer_id = 0,

                    location = string.Empty,
                    price = product.CenaBrutto,

                    quantity = 0,
                    symbol = product.Symbol,
                    weight = product.Waga,
                    price_buy = 0,

                    meta = new Eksport.Interface.Produkt.Request.Sellasist.Meta()
                    {
                        description = string.Empty,
                        keywords = string.Empty,
                        title = product.Nazwa,
                        name = product.Nazwa,
                    },

                    vat = product.VatW,
                    title = product.Nazwa,
                    status = 1
                };
                // A missing product_id in the response gives 0. A null response throws here, and
                // the exception is handled by the caller.
                productId = conn.DoRequest<Eksport.Interface.Produkt.Response.Sellasist.NewProduct>("products", SendHelperREST.TypeREST.POST, czyProdukt).product_id.GetValueOrDefault();

            }

            return productId;
        }


        /// <summary>
        /// PUTs the target status id, plus the additional-field values from AddField, to
        /// orders/{OrderId}. It returns true only when the response carries a positive order id;
        /// otherwise it sets ErrMsg.
        /// </summary>
        private bool ChangeStatus()
        {
            bool ret = false;


            Shops.Sellasist conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            try
            {
                // Loads the shared field cache only when it is empty, so the GET runs at most
                // until the first successful load.
                if (xSellasistFields == null || xSellasistFields.Count == 0)
                {
                    OrderField[] xFields = conn.DoRequest<OrderField[]>("orders_fields", SendHelperREST.TypeREST.GET, null);

                    if (xFields != null)
                    {
                        if (xFields.Length > 0)
                        {
                            xSellasistFields.AddRange(xFields);
                        }
                    }

                }

                // This call may POST new field definitions to the shop before the order itself is
                // updated.
                List<AdditionalField> additionalFields = AddField(conn, xSellasistFields);
                var updateStatus = new Eksport.Interface.Zamowienia.Request.Sellasist.Order.UpdatePDF()
                {
                    status = Wejscie.Status.Id
                };


                // The invoice flag is sent only when requested; otherwise the payload leaves it
                // unset.
                if (Wejscie.Status.SetOrderOnlyInvoice == true) updateStatus.invoice = 1;


                // additional_fields is attached only when at least one value was built.
                if (additionalFields.Count > 0)
                {
                    updateStatus.additional_fields = additionalFields.ToArray();
                }


                ixraLio.Eksport.Interface.Sellasist.Status.Response.Order result = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.Order>($"orders/{Wejscie.Status.OrderId}", SendHelperREST.TypeREST.PUT, updateStatus);
                if (result != null && result.id > 0)
                {
                    ret = true;
                }
                else
                {
                    ErrMsg = "Błąd przy aktalizacji statusu. Opis: " + conn.LastResponseBody;
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy aktalizacji statusu. Opis: " + ex.Message;
                ret = false;
            }



            return ret;
        }


        /// <summary>
        /// Builds the additional-field values for the current order. Each field is looked up by
        /// name and type "text" in xFields, or created through AddField(string, ...) when absent. A
        /// field whose id is 0 or less, meaning creation failed, is left out.
        /// </summary>
        private List<AdditionalField> AddField(ixraLio.Eksport.Shops.Sellasist conn, List<OrderField> xFields)
        {
            List<AdditionalField> additionalFields = new List<AdditionalField>();

            int idFieldD = 0;
            // "Numer w ERP" carries the ERP document number from DokumnetSubiektNumer.
            OrderField fielld = xFields.Where(x => x.name == "Numer w ERP" && x.type == "text").FirstOrDefault();
            if (fielld == null) { idFieldD = AddField("Numer w ERP", "text", null, conn); }
            else idFieldD = fielld.id;
            if (idFieldD > 0)
            {
                additionalFields.Add(new ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField() { field_id = idFieldD, field_value = Wejscie.Status.DokumnetSubiektNumer });
            }
            int idFieldDdok = 0;
            // "Identyfikator w ERP" carries DokumentSubiekt converted to text.
            OrderField fieldld = xFields.Where(x => x.name == "Identyfikator w ERP" && x.type == "text").FirstOrDefault();
            if (fieldld == null) { idFieldDdok = AddField("Identyfikator w ERP", "text", null, conn); }
            else idFieldDdok = fieldld.id;
            if (idFieldDdok > 0)
            {
                additionalFields.Add(new ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField() { field_id = idFieldDdok, field_value = Wejscie.Status.DokumentSubiekt.ToString() });
            }

            int idFieldkompletacja = 0;
            // "Kompletacja" is always sent as "Tak" when Kompletacja is true and "Nie" otherwise.
            OrderField fielddd = xFields.Where(x => x.name == "Kompletacja" && x.type == "text").FirstOrDefault();
            if (fielddd == null) { idFieldkompletacja = AddField("Kompletacja", "text", null, conn); }
            else idFieldkompletacja = fielddd.id;
            if (idFieldkompletacja > 0)
            {
                additionalFields.Add(new ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField() { field_id = idFieldkompletacja, field_value = Wejscie.Status.Kompletacja == true ? "Tak" : "Nie" });
            }

            // The shortages field is sent only when SendBraki is true and MsgBraki is not empty.
            if (Wejscie.Status.SendBraki == true && string.IsNullOrEmpty(Wejscie.Status.MsgBraki) == false)
            {

                int idFieldBrak = 0;
                OrderField fieldd = xFields.Where(x => x.name == "Braki w zamówieniu" && x.type == "text").FirstOrDefault();
                if (fieldd == null) { idFieldBrak = AddField("Braki w zamówieniu", "text", null, conn); }
                else idFieldBrak = fieldd.id;
                if (idFieldBrak > 0)
                {
                    additionalFields.Add(new ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField() { field_id = idFieldBrak, field_value = Wejscie.Status.MsgBraki });

                }
            }


            // A null or zero-length OrderPDF adds no PDF field.
            if (Wejscie.Status.OrderPDF != null)
            {
                if (Wejscie.Status.OrderPDF.Length > 0)
                {
                    int idFieldpdf = 0;
                    string fName = "Faktura proforma w pdf";
                    // This lookup reads the static cache directly. The callers in this class pass
                    // that same cache as xFields, so both lists hold the same entries.
                    OrderField fieldddd = xSellasistFields.Where(x => x.name == fName && x.type == "saledocument").FirstOrDefault();
                    if (fieldddd == null) { idFieldpdf = AddField(fName, "saledocument", null, conn); }
                    else idFieldpdf = fieldddd.id;
                    if (idFieldpdf > 0)
                    {
                        // The PDF bytes are sent as Base64; for example, 3 bytes become 4
                        // characters.
                        additionalFields.Add(new ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField() { field_id = idFieldpdf, field_value = Convert.ToBase64String(Wejscie.Status.OrderPDF, 0, Wejscie.Status.OrderPDF.Length) });
                    }

                }
            }

            return additionalFields;
        }

        /// <summary>
        /// Updates the lines of shop order id from the ERP lines. It reads the order's cart, drops
        /// ERP lines already present, replaces cart lines that match skipped set or replacement ERP
        /// lines, then posts the remaining ERP lines as new order lines. Any exception stops the
        /// work and sets ErrMsg.
        /// </summary>
        private void ReplaceLines(int id, List<Linia> Lines, bool removeLine, bool searchEAN, bool isURLEncode, Shops.Sellasist conn)
        {
            try
            {

                // A null order or a null carts collection throws, and the catch below handles it.
                Interface.Zamowienia.Response.Sellasist.OrderID.Order order = conn.DoRequest<Interface.Zamowienia.Response.Sellasist.OrderID.Order>($"orders/{id}", SendHelperREST.TypeREST.GET, null);
                List<Interface.Zamowienia.Response.Sellasist.OrderID.Cart> carts = order.carts.ToList();


                // Candidates exclude skipped lines, delivery lines and delivery-cost symbols; for
                // example, "Koszty Dostawy" becomes "kosztydostawy" and is dropped.
                List<bralaVik.ERP.Dokumenty.Linia> linie = Lines.Where(a => a.Pomin == false && a.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy" && a.IsDelivery == false).ToList();
                //usuwanie istniejących linii
                List<bralaVik.ERP.Dokumenty.Linia> ValuesToRemove = carts.Join(linie,
                    s => new CartLineKey<string,string>(s.symbol, s.product_id.Value.ToString()),
                    t => new CartLineKey<string,string>(t.Symbol, t.Produkt.ToString()),
                    (s, t) => new CartLineWithErpLine<Interface.Zamowienia.Response.Sellasist.OrderID.Cart, Linia>(s, t)).ToList().Select(a => a.erp).ToList();
                // ERP lines whose symbol and product id both match a cart line (keyed through
                // CartLineKey) are removed from linie, so only lines not yet in the order remain.
                if (ValuesToRemove.Count > 0)
                {
                    foreach (bralaVik.ERP.Dokumenty.Linia value in ValuesToRemove)
                    {
                        linie.Remove(value);
                    }
                }

                //dodawanie nowych linii dla sklepu sellasist
                List<CartLineWithErpLine<Interface.Zamowienia.Response.Sellasist.OrderID.Cart, Linia>> lines = carts.Join(Lines.Where(a => a.Pomin == true && (a.CzyKomplet == true || a.IsZamiennik == true)),
                    s => s.symbol,
                    t => t.Symbol,
                    (s, t) => new CartLineWithErpLine<Interface.Zamowienia.Response.Sellasist.OrderID.Cart, Linia>(s, t)).ToList();
                // Accumulates quantity times gross price for every line sent.
                decimal pln_sum = 0;

                // lines pairs cart lines with skipped ERP set or replacement lines of the same
                // symbol. Both the replacements and the additions below run only when at least one
                // such pair exists.
                if (lines.Count > 0)
                {
                    foreach (CartLineWithErpLine<Interface.Zamowienia.Response.Sellasist.OrderID.Cart, Linia> liniaS in lines)
                    {
                        // The replacement comes from the head of linie, not from the paired ERP
                        // line, and each pass removes it so the next pass takes the following one.
                        // If linie is empty, the null line makes ProductId throw and the catch
                        // ends the method.
                        bralaVik.ERP.Dokumenty.Linia liniaErp = linie.FirstOrDefault();
                        int productid = ProductId(liniaErp, searchEAN, isURLEncode, conn);
                        linie.Remove(liniaErp);
                        // For example, Ilosc 2 and CenaBrutto 10.50 add 21.00.
                        pln_sum += (liniaErp.Ilosc * liniaErp.CenaBrutto);
                        var productz = new ixraLio.Eksport.Interface.Sellasist.Status.Request.OrderLine()
                        {
                            quantity = liniaErp.Ilosc,
                            name = liniaErp.Nazwa,
                            price = liniaErp.CenaBrutto,
                            product_id = productid,
                            weight = liniaErp.Waga,
                            order_id = id,
                            additional_information = $"Dodano z EMO",
                        };
                        // The shop's cart line is deleted by its own id before the replacement is
                        // posted; the DELETE response is not checked.
                        conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.Order>($"orders_lines/{liniaS.shop.id}", SendHelperREST.TypeREST.DELETE, null);
                        var addedLine = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.Order>($"orders_lines", SendHelperREST.TypeREST.POST, productz);
                        // A failed add is recorded in ErrMsg, but the loop continues with the next
                        // pair.
                        if (addedLine == null || addedLine.id <= 0)
                        { this.ErrMsg = "Błąd przy dodawaniu linii. Opis: " + conn.LastResponseBody; }
                    }

                    // The ERP lines still left in linie are posted as new lines on the same order.
                    List<int> ids = new List<int>();
                    foreach (bralaVik.ERP.Dokumenty.Linia liniaS in linie)
                    {
                        pln_sum += (liniaS.Ilosc * liniaS.CenaBrutto);
                        int productid = ProductId(liniaS, searchEAN, isURLEncode, conn);
                        var productz = new ixraLio.Eksport.Interface.Sellasist.Status.Request.OrderLine()
                        {
                            quantity = liniaS.Ilosc,
                            name = liniaS.Nazwa,
                            price = liniaS.CenaBrutto,
                            product_id = productid,
                            weight = liniaS.Waga,
                            order_id = id,
                            additional_information = $"Dodano z EMO",
                        };

                        ixraLio.Eksport.Interface.Sellasist.Status.Response.Order addedLine = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.Order>($"orders_lines", SendHelperREST.TypeREST.POST, productz);
                        // A null response throws here, which the catch turns into ErrMsg and which
                        // stops any further additions.
                        ids.Add(addedLine.id);
                    };
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = "Błąd przy dodawaniu linii. Opis: " + ex.Message;
            }
        }
        /// <summary>
        /// Main send path. It fills the field cache, optionally rewrites order lines, writes the
        /// additional fields without touching the status when BezStatusu is set, and otherwise
        /// changes the status through ChangeStatus.
        /// </summary>
        public bool Wyslij()
        {
            Shops.Sellasist conn = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            // Same cache load as in ChangeStatus; it runs here because AddField below needs the
            // cache before any status change.
            if (xSellasistFields == null || xSellasistFields.Count == 0)
            {
                OrderField[] xFields = conn.DoRequest<OrderField[]>("orders_fields", SendHelperREST.TypeREST.GET, null);

                if (xFields != null)
                {
                    if (xFields.Length > 0)
                    {
                        xSellasistFields.AddRange(xFields);
                    }
                }

            }
            #region Zmiana linii dokumentów
            // Line replacement runs only when requested and lines exist. Its errors go to ErrMsg
            // and do not stop this method.
            if (Wejscie.Status.ReplaceLines && Wejscie.Status.Lines != null && Wejscie.Status.Lines.Count > 0)
            {
                ReplaceLines((int)Wejscie.Status.OrderId, Wejscie.Status.Lines, Wejscie.Status.ReplaceLinesWithRemove, Wejscie.Status.CzyWymusicSzukanieProduktowPoEAN, Wejscie.Status.EnableURLEncode, conn);
            }

            #endregion

            #region Ustawianie flag na fakturach
            // This changes the caller's input object: after this call, Status.BezStatusu stays
            // true whenever a PDF was supplied.
            if (Wejscie.Status.OrderPDF != null) Wejscie.Status.BezStatusu = true;
            if (Wejscie.Status.BezStatusu == true)
            {
                // The PUT below carries no status, only field values and the optional invoice
                // flag.
                List<AdditionalField> additionalFields = AddField(conn, xSellasistFields);
                if (additionalFields.Count > 0)
                {
                    Eksport.Interface.Zamowienia.Request.Sellasist.Order.UpdatePDF updatepdf = new ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.UpdatePDF()
                    {
                        additional_fields = additionalFields.ToArray()
                    };

                    if (Wejscie.Status.SetOrderOnlyInvoice == true) updatepdf.invoice = 1;

                    ixraLio.Eksport.Interface.Sellasist.Status.Response.GetNewPDF result = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.GetNewPDF>($"orders/{Wejscie.Status.OrderId}", SendHelperREST.TypeREST.PUT, updatepdf);
                    // The order update counts as failed when there is no response or its id is
                    // null, zero or negative.
                    if (result == null || result.id.GetValueOrDefault() <= 0)
                    {
                        ErrMsg = "Błąd przy aktalizacji statusu. Opis: " + conn.LastResponseBody;
                        return false;
                    }


                }

            }

            #endregion

            // When BezStatusu is true, ChangeStatus is skipped by short-circuit, so the order
            // status is never changed; a failed field update above has already returned false.
            // A PDF being present always forces this path.
            return Wejscie.Status.BezStatusu || ChangeStatus();
        }

        /// <summary>
        /// Changes the status directly, with no line replacement or field-only update.
        /// </summary>
        public bool WyslijFlaga()
        {
            return ChangeStatus();
        }

        /// <summary>
        /// Same as WyslijFlaga: it delegates entirely to ChangeStatus.
        /// </summary>
        public bool WyslijKoniec()
        {

            return ChangeStatus();
        }




        /// <summary>
        /// POSTs a new order field definition with option_type "single" and returns its id, or 0
        /// when the response is null or has no id.
        /// </summary>
        public int AddField(string nameField, string typeField, string fileType, Shops.Sellasist conn)
        {

            int ret = 0;

            var newfield = new ixraLio.Eksport.Interface.Sellasist.Status.Request.NewField()
            {
                file_type = fileType,
                name = nameField,
                option_type = "single",
                type = typeField
            };

            ixraLio.Eksport.Interface.Sellasist.Status.Response.GetNewField result = conn.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.GetNewField>("orders_fields", SendHelperREST.TypeREST.POST, newfield);
            if (result != null)
            {
                ret = result.id.GetValueOrDefault();
                // The new field is cached so later lookups in this process find it instead of
                // creating it again.
                if (xSellasistFields != null)
                {
                    // Skips the append when an entry with the same name and type is already
                    // cached, which keeps duplicates out of the cache.
                    if (xSellasistFields.Where(x => x.name == nameField && x.type == typeField).Count() <= 0)
                    {
                        xSellasistFields.Add(new OrderField() { id = ret, file_type = fileType, name = nameField, type = typeField });
                    }
                }
            }
            return ret;
        }
    }
}
