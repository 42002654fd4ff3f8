/*
 * Turns a Sellasist order into ERP document lines and sends invoice and WZ PDFs back to the shop
 * as custom order fields. DodajLinieZamowienia adds one line per cart item with a positive price,
 * fills in variant symbols and kit components, and updates the document totals. DodajKosztyWysylki
 * then appends service lines for shipping and for a cash-on-delivery fee. SetInvoice, AddField and
 * SetField share the static xSellasistFields cache of order-field definitions, so a field looked
 * up or created once is reused by later calls. Requests go through the Shops.Sellasist connection,
 * which SetInvoice authorizes before any field or order call.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Zamowienia.Request;
using ixraLio.objekty;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ixraLio.Eksport.Interface.Sellasist.Status.Request;
using ixraLio.Eksport.Interface.Sellasist.Status.Response;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.OrderID;
using AdditionalField = ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.AdditionalField;
using UpdatePDF = ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order.UpdatePDF;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    partial class Sellasist : IZamowienia
    {
        /// <summary>
        /// Appends at most one shipping line and one cash-on-delivery line after the product lines.
        /// Ids continue from lineNumber: the first line added here gets lineNumber + 1. The
        /// parameter is a copy, so the caller's counter does not change.
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, Interface.Zamowienia.Response.Sellasist.OrderID.Order order, int lineNumber)
        {
            // A shipping line is added only for a positive total. A null or zero total adds
            // nothing.
            if (order.shipment.total != null && order.shipment.total > 0.0M)
            {
                // There is one group when every cart has a tax_rate or when none has one. There
                // are two groups when the carts are mixed. An empty cart list gives zero groups,
                // so this is false.
                var isForAllProduct = order.carts.GroupBy(a => a.tax_rate.HasValue).Count() == 1;
                decimal? vatOtherProduct = null;
                if (order.carts.Count() > 0)
                {
                    // Max over nullable keys skips nulls. If every rate is null the result is
                    // null, and the 23% branch below is taken.
                    var maxTax = order.carts.GroupBy(a => a.tax_rate).Max(a => a.Key);
                    vatOtherProduct = maxTax;
                }

                // Shipping takes the highest product rate only when VATDostawa is on, all carts
                // agree on having a rate, and that rate is below 23. Example: rates 8 and 5 give
                // 8, so a 10.80 shipping total gives net 10.80 / 1.08 = 10.00, symbol "Koszty
                // Dostawy 8" and VatS "8%".
                if (Wejscie.Zam.VATDostawa && isForAllProduct && vatOtherProduct.HasValue && vatOtherProduct.Value < 23)
                {
                    erpDok.Linie.Add(new dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = (long)erpDok.Id,
                        Nazwa = order.shipment.name,
                        Opis = order.shipment.name,
                        Symbol = string.Format("Koszty Dostawy {0}", (int)vatOtherProduct.Value),
                        CenaNetto = (decimal)(order.shipment.total / (1.0m + vatOtherProduct.Value / 100.0m)),
                        CenaBrutto = (decimal)order.shipment.total,
                        CenaZakupu = 0M,
                        Ilosc = 1.0m,
                        CzyUsluga = true,
                        Vat = 0,
                        VatS = string.Format("{0}%", (int)vatOtherProduct.Value),
                        VatW = vatOtherProduct.Value / 100.0m,
                        JM = 0,
                        Jms = "szt."
                    });
                }
                else
                {
                    // The fallback always taxes shipping at 23%. Example: 12.30 gross gives 10.00
                    // net.
                    erpDok.Linie.Add(new dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = (long)erpDok.Id,
                        Nazwa = order.shipment.name,
                        Opis = order.shipment.name,
                        Symbol = "Koszty Dostawy",
                        CenaNetto = (decimal)(order.shipment.total / 1.23m),
                        CenaBrutto = (decimal)order.shipment.total,
                        CenaZakupu = 0m,
                        Ilosc = 1.0m,
                        CzyUsluga = true,
                        Vat = 0,
                        VatS = "23%",
                        VatW = 0.23m,
                        JM = 0,
                        Jms = "szt."
                    });
                }
            }

            if (order.payment != null)
            {
                // The fee line is added only when cod is 1, a tax value is present and the payment
                // status is exactly "unpaid".
                if (order.payment.cod == 1 && order.payment.tax != null && order.payment.status == "unpaid")
                {
                    decimal przedplataCenaBrutto = 0;
                    // Dots are replaced with commas before parsing with the current culture. If
                    // parsing fails the amount stays 0, and the check below skips the line.
                    decimal.TryParse(order.payment.tax.Replace(".", ","), out przedplataCenaBrutto);
                    if (przedplataCenaBrutto > decimal.Zero)
                    {
                        // The fee is booked at a fixed 23% rate, with its own symbol and EAN so
                        // the ERP can tell it apart from products.
                        erpDok.Linie.Add(new dok_line()
                        {
                            Id = ++lineNumber,
                            Dokument = (long)erpDok.Id,
                            Nazwa = "Płatność za pobraniem",
                            Opis = "Płatność za pobraniem",
                            Symbol = "sklepPobranie",
                            CenaNetto = przedplataCenaBrutto / (1.0m + 0.23m),
                            CenaBrutto = przedplataCenaBrutto,
                            CenaZakupu = 0m,
                            Ilosc = 1.0m,
                            Vat = 0,
                            VatS = "23%",
                            VatW = 0.23m,
                            JM = 0,
                            Jms = "szt.",
                            EAN = "9999999999998"
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Builds one ERP line per cart item with a positive price and returns how many it added.
        /// DodajKosztyWysylki can continue numbering from that count. Items with a zero, negative
        /// or null price are not added; they only take part in the discount totals at the end.
        /// </summary>
        private int DodajLinieZamowienia(dok erpDok, IEnumerable<Cart> orderProducts, decimal deliveryCost)
        {
            int iLineNumber = 0;
            // This is reset to 0 so that the discount branch below can set it from Suma.
            erpDok.WartoscPoRabacieBrutto = 0;

            // prujrzystosc cien.
            decimal WartoscProduktowBezRabatuBrutto = 0;
            // Starts at 0 and changes only in the branch for items without a positive price, as
            // minus quantity × price of each such item.
            decimal WartoscProduktowBrutto = 0;
            bool napotkanoProduktyZERO = false;

            string SKUnadpisany = string.Empty;
            string JMnadpisana = string.Empty;

            // 1. Pobranie produktów ELSA
            var produktyElsa = new List<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product>();
            if (Wejscie.Zam.OtherSKU != "0")
            {

                SKUnadpisany = $"extra_field_{Wejscie.Zam.OtherSKU}";
                List<int> productIdsAllSKU = new List<int>();
                foreach (var orderLine in orderProducts)
                {
                    var productId = orderLine.product_id ?? 0;
                    if (productId > 0) productIdsAllSKU.Add(productId);
                }
            }

            if (Wejscie.Zam.OtherJM != "0")
            {

                JMnadpisana = $"extra_field_{Wejscie.Zam.OtherJM}";
                List<int> productIdsJM = new List<int>();
                foreach (var orderLine in orderProducts)
                {
                    var productId = orderLine.product_id ?? 0;
                    if (productId > 0) productIdsJM.Add(productId);
                }
            }
            // 2. Dodawanie produktów
            foreach (var orderLine in orderProducts)
            {
                // A null price compares false here, so such items also go to the else branch.
                if (orderLine.price > 0)
                {
                    dok_cecha dokCechaSelectedOption = null;

                    string symbol = orderLine.symbol;
                    string descriptionSelectedOption = string.Empty;

                    // For shop URLs containing this text, an empty symbol falls back to the
                    // catalog number.
                    if (Wejscie.Url.Contains("callaro") &&
                        String.IsNullOrEmpty(symbol))
                    {
                        symbol = orderLine.catalog_number;
                    }

                    //Jestli zamówienie zawiera selcted_options w którym jest parametr opcja var to z PHP dec przejmujemy nazwe i cechę w celu opisu syumbol i pozycji
                    if (orderLine.selected_options != null && !string.IsNullOrEmpty(orderLine.selected_options.ToString()))
                    {
                        // selected_options holds base64 text whose decoded form is PHP-serialized.
                        // "a:0:{}" is an empty serialized PHP array, so there is nothing to read.
                        string decodeSelectedOptions=ixraLio.objekty.base64.Base64DecodeString(orderLine.selected_options.ToString());
                        if (!string.IsNullOrEmpty(decodeSelectedOptions) && decodeSelectedOptions != "a:0:{}")
                        {
                            try
                            {
                                PhpDeserializer php_ser = new PhpDeserializer(decodeSelectedOptions, System.Text.Encoding.UTF8);
                                // Reads only element 0 of the outer PHP array and expects it to
                                // have name, prop and variant_id keys. A missing key or a wrong
                                // shape throws, and the empty catch below ignores it, leaving the
                                // line without variant data.
                                Dictionary<object, object> dictionaryOption = (Dictionary<object, object>)((Dictionary<object, object>)(php_ser.Deserialize()))[0];
                                // The description is set before the product request. It survives
                                // even if a later step throws.
                                descriptionSelectedOption = $"{dictionaryOption["name"]}: {dictionaryOption["prop"]}";

                                // A new authorized connection and a product GET are made for every
                                // line that has options, so an order with many such lines makes
                                // many requests.
                                var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo,Wejscie.CzasPostoju);
                                conn.SetAuthorizationParams(Wejscie.Login);
                                conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                                Interface.Produkt.Response.Sellasist.GET.Product product = conn.DoRequest<Interface.Produkt.Response.Sellasist.GET.Product>($"products/{orderLine.product_id}", TypeREST.GET);
                                if (product != null)
                                {
                                    string varaintID = dictionaryOption["variant_id"].ToString();
                                    foreach (var workingVariant in product.Variants)
                                    {
                                        // A variant matches when one of its properties has the
                                        // chosen variant_id as PropertyId. If several variants
                                        // match, the last one wins for both the symbol and the
                                        // feature.
                                        foreach (var propertyVariant in workingVariant.Properties.Where(a=>a.PropertyId==varaintID))
                                        {
                                            symbol = workingVariant.Catalog;
                                            dokCechaSelectedOption = new dok_cecha() {Nazwa=dictionaryOption["name"].ToString(), Wartosc= propertyVariant.Name, Symbol=workingVariant.Catalog };
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }

                    // Default unit. It is replaced only by a matching unit text field of the
                    // product.
                    var jmProduct = "szt.";
                    // 3. Szukamy produktu w pobranej liście
                    if (Wejscie.Zam.OtherSKU != "0" || Wejscie.Zam.OtherJM != "0")
                    {
                        
                        var productElsa = produktyElsa
                            .Where(a => a.product_id.HasValue && a.product_id == orderLine.product_id)
                            .FirstOrDefault();

                        if (productElsa != null)
                        {
                            foreach (var polaTekstowe in productElsa.text_fields)
                            {
                                if (!string.IsNullOrEmpty(SKUnadpisany) && polaTekstowe.Key == SKUnadpisany && polaTekstowe.Value != null)
                                {
                                    symbol = polaTekstowe.Value.ToString();
                                }
                                else if (!string.IsNullOrEmpty(JMnadpisana) && polaTekstowe.Key == JMnadpisana && polaTekstowe.Value != null)
                                {
                                    jmProduct = polaTekstowe.Value.ToString();
                                }
                            }
                        }
                    }
                    // 4. Tworzenie linii zamówienia
                    var line = new dok_line();
                    try
                    {
                        // When the item has no rate, 23 is used and also written back to
                        // orderLine.tax_rate. The kit price calculations below cast tax_rate to
                        // decimal, and that cast would fail on null.
                        decimal stawkaVat = 23;
                        if (orderLine.tax_rate != null)
                        {
                            stawkaVat = (decimal)orderLine.tax_rate;
                        }
                        else
                        {
                            orderLine.tax_rate = stawkaVat;
                        }

                        // Only CenaBrutto is taken from the shop. The net price and the value are
                        // derived after this block.
                        line = new dok_line()
                        {
                            Id = ++iLineNumber,
                            Dokument = erpDok.Id,
                            Produkt = orderLine.product_id ?? 0,
                            Symbol = symbol,
                            Opis = descriptionSelectedOption,
                            Nazwa = orderLine.name,
                            CenaBrutto = orderLine.price.GetValueOrDefault(),
                            CenaZakupu = 0m,
                            Ilosc = orderLine.quantity.GetValueOrDefault(),
                            Vat = 0,
                            VatS = stawkaVat.ToString(),
                            VatW = stawkaVat / 100m,
                            JM = 0,
                            Jms = jmProduct,
                            CzyUsluga = false,
                            CzyUslugaJednorazowa = false,
                            EAN = orderLine.ean
                        };

                        // Gross value before discount, used for Suma when the order total ends up
                        // 0.
                        WartoscProduktowBezRabatuBrutto += line.Ilosc * line.CenaBrutto;
                    }
                    catch (Exception ex)
                    {
                        // On failure the warning is logged. The line keeps the blank dok_line
                        // created above and still goes through the steps below.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd przy pobieraniu linii zamówienia: {erpDok.Id}. Towar : {symbol}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = erpDok.Id.ToString(),
                            StackTrace = ex.StackTrace,
                            Type = EventType.WARN
                        });
                    }

                    // Net price comes from gross and the VAT fraction. Example: 12.30 at VatW 0.23
                    // gives 10.00, and quantity 2 gives Wartosc 20.00.
                    line.CenaNetto = line.CenaBrutto / (1.0m + line.VatW);
                    line.Wartosc = line.CenaNetto * line.Ilosc;

                    // With KompletPlus, a catalog number such as "A+B+C" becomes a kit of three
                    // one-piece components under this line. The kit carries the line's net price
                    // and quantity.
                    if (Wejscie.Zam.KompletPlus && orderLine.catalog_number != null && orderLine.catalog_number.Contains("+"))
                    {
                        string[] catalog_numbers = orderLine.catalog_number.Split('+');

                        Zestaw zestaw = new Zestaw()
                        {
                            CenaNetto = line.CenaNetto,
                            Ilosc = orderLine.quantity.GetValueOrDefault(),
                            Produkty = new ZestawProdukt[catalog_numbers.Length]
                        };

                        int iProductId = 0;

                        foreach (string catalog_number in catalog_numbers)
                        {
                            ZestawProdukt zestawProdukt = new ZestawProdukt();
                            zestawProdukt.Ilosc = 1;
                            zestawProdukt.Symbol = catalog_number;

                            // With KompletZaZero the first component carries the full price and
                            // the rest are explicitly allowed at zero.
                            if (Wejscie.Zam.KompletZaZero)
                            {
                                if (iProductId == 0)
                                {
                                    zestawProdukt.CenaBrutto = (decimal)orderLine.price;
                                    // Example: price 123.00 at 23% gives net 100.00, rounded to 2
                                    // places.
                                    zestawProdukt.CenaNetto = Math.Round(zestawProdukt.CenaBrutto / (1m + (decimal)orderLine.tax_rate / 100m), 2);
                                }
                                else
                                {
                                    zestawProdukt.AllowPriceZero = true;
                                    zestawProdukt.CenaNetto = 0.00m;
                                    zestawProdukt.CenaBrutto = 0.00m;
                                }
                            }
                            else if (Wejscie.Zam.KompletGrosz)
                            {
                                if (iProductId == 0)
                                {
                                    // With KompletGrosz each extra component costs 0.01, taken off
                                    // the first one so that the kit sums to the line price.
                                    // Example: 100.00 and three parts give 99.98 + 0.01 + 0.01.
                                    // The first part's net is 99.98 / 1.23 ≈ 81.28. If neither
                                    // flag is on, component prices are left unset.
                                    zestawProdukt.CenaBrutto = (decimal)orderLine.price - (((decimal)catalog_numbers.Length - 1) / 100m);
                                    zestawProdukt.CenaNetto = Math.Round(zestawProdukt.CenaBrutto / (1m + (decimal)orderLine.tax_rate / 100m), 2);
                                }
                                else
                                {
                                    zestawProdukt.CenaNetto = 0.01m;
                                    zestawProdukt.CenaBrutto = 0.01m;
                                }
                            }

                            zestaw.Produkty[iProductId] = zestawProdukt;
                            iProductId++;
                        }
                        line.Zestawy.Add(zestaw);
                    }
                    if (line.CzyUsluga && String.IsNullOrEmpty(line.Symbol))
                    {
                        line.Symbol = "Usługa";
                    }
                    if(dokCechaSelectedOption != null)
                    {
                        line.Cechy.Add(dokCechaSelectedOption);
                    }
                    // With Name2Description the product name is appended to any variant
                    // description, separated by a space.
                    if (Wejscie.Zam.Name2Description)
                    {
                        if (!string.IsNullOrEmpty(line.Opis))
                        {
                            line.Opis += " ";
                        }
                        line.Opis += orderLine.name;
                    }
                    erpDok.Linie.Add(line);
                }
                else
                {
                    napotkanoProduktyZERO = true;
                    // Example: 2 units at price 0 subtract 0, and 1 unit at -5.00 makes
                    // WartoscProduktowBrutto +5.00.
                    WartoscProduktowBrutto -= orderLine.quantity.GetValueOrDefault() * orderLine.price.GetValueOrDefault();
                }
            }

            // 5. Rabaty
            if (napotkanoProduktyZERO)
            {
                // When any item had no positive price, the current Suma is kept as the
                // after-discount gross value. Suma then has WartoscProduktowBrutto added.
                erpDok.WartoscPoRabacieBrutto = erpDok.Suma;
                erpDok.Suma = erpDok.Suma + WartoscProduktowBrutto;
            }

            // A zero total is rebuilt as product gross before discount plus the given delivery
            // cost. Example: 150.00 + 12.00 gives 162.00.
            if (erpDok.Suma == 0)
            {
                erpDok.Suma = WartoscProduktowBezRabatuBrutto + deliveryCost;
            }


            return iLineNumber;
        }

        /// <summary>
        /// Removal only logs a not-implemented event and returns false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.NMN
            });
            return false;
        }

        /// <summary>
        /// Creates a custom order field of the given name and type (no file type).
        /// </summary>
        public static int AddField(string name, string type, ixraLio.Eksport.Shops.Sellasist sellasist)
        {
            // Delegates with a null file type.
            return AddField(name, type, null, sellasist);
        }

        /// <summary>
        /// Creates an order field by POST to orders_fields with a single option type and returns
        /// its id, or 0 when the response or its id is null. The new field is added to the static
        /// cache only if the cache exists and has no field with the same name and type. This keeps
        /// later SetInvoice lookups from creating a duplicate.
        /// </summary>
        public static int AddField(string nameField,string typeField,string fileType, ixraLio.Eksport.Shops.Sellasist conn)
        {
            int id = 0;
            var nowePole = new NewField { file_type = fileType, name = nameField, option_type = "single", type = typeField };
            var response = conn.DoRequest<GetNewField>($"orders_fields", TypeREST.POST, nowePole);

            if (response != null)
            {
                id = response.id ?? 0;
                if (xSellasistFields != null && xSellasistFields.Where(x => x.name == nameField && x.type == typeField).Count() == 0)
                {
                    xSellasistFields.Add(new OrderField { id = id, file_type= fileType, name = nameField, type = typeField });
                }
            }
            return id;
        }

        /// <summary>
        /// Returns the id of the first server-side field matching name, type and file type, and
        /// creates the field only when none matches. Unlike AddField it reads the live list on
        /// every call and does not touch the cache. A failed POST gives 0.
        /// </summary>
        public static int SetField(string nameField, string typeField, string fileType, ixraLio.Eksport.Shops.Sellasist conn)
        {
            int id = 0;
            OrderField finededField = null;
            OrderField[] fields = conn.DoRequest<OrderField[]>($"orders_fields", TypeREST.GET);
            if (fields != null && fields.Length > 0)
            {
                finededField = fields.Where(a => a.name == nameField && a.type == typeField && a.file_type== fileType).FirstOrDefault();
            }

            if (finededField == null)
            {
                var nowePole = new NewField { file_type = fileType, name = nameField, option_type = "single", type = typeField };
                var response = conn.DoRequest<GetNewField>($"orders_fields", TypeREST.POST, nowePole);

                if (response != null)
                {
                    id = response.id ?? 0;
                }
            }
            else
            {
                id = finededField.id;
            }

            return id;
        }

        public bool SetInvoice(Interface.Documents.InputInvoice input)
        {
            bool result=false;
            // The connection is authorized before any field or order request below.
            var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url,Wejscie.IdUstawienia);
            // The cache is filled from the server only when it is empty. Later calls then find
            // existing fields without a GET.
            if (xSellasistFields == null || xSellasistFields.Count == 0)
            {
                var fields=conn.DoRequest<OrderField[]>($"orders_fields", TypeREST.GET);
                if (fields != null && fields.Length>0)
                {
                    xSellasistFields.AddRange(fields);
                }
            }


            #region Faktura PDF
            int iFilePDF = 0;

            // A correction document takes precedence over a proforma when both flags are set. Each
            // document kind gets its own field name, so each is stored in a separate order field.
            string name = "Faktura w pdf";
            if (input.IsCorrectionDocument)
            {
                name = "Faktura korygująca w pdf";
            }
            else if (input.IsProforma)
            {
                name = "Faktura proforma w pdf";
            }

            #endregion

            #region WZ
            int iFileWZ = 0;
            int iWZNumber = 0;
            // A WZ needs two fields: a saledocument field for the file and a text field for its
            // number. Each is looked up in the cache and created through AddField when missing. A
            // failed creation leaves the id at 0.
            if (input.IsWZ)
            {
                string nameWZ = "WZ w pdf";
                var findedWZField = xSellasistFields.Where(x => x.name == nameWZ && x.type == "saledocument").FirstOrDefault();
                if (findedWZField == null)
                {
                    iFileWZ=AddField(nameWZ,"saledocument",null,conn);
                }
                else
                {
                    iFileWZ = findedWZField.id;
                }

                string numerWZ = "Numer dokumentu WZ";
                var findedNumerWZField = xSellasistFields.Where(x => x.name == numerWZ && x.type == "text").FirstOrDefault();
                if (findedNumerWZField == null)
                {
                    iWZNumber = AddField(numerWZ, "text", null, conn);
                }
                else
                {
                    iWZNumber = findedNumerWZField.id;
                }
            }
            #endregion

            // Faktura PDF
            var findedInvoiceField = xSellasistFields.Where(x => x.name == name && x.type == "saledocument").FirstOrDefault();
            if (findedInvoiceField == null)
            {
                iFilePDF=AddField(name,"saledocument",null,conn);
            }
            else
            {
                iFilePDF = findedInvoiceField.id;
            }

            // An update is sent if there is at least one file whose field id is known. A missing
            // invoice file does not block sending a WZ, and the reverse is also true.
            if ((iFilePDF > 0 && input.ContentFile != null) ||
                (input.IsWZ && iFileWZ>0 && input.ContentFileWZ != null))
            {
                var arrayOfFiledt = new List<AdditionalField>();
                if (iFilePDF > 0 && input.ContentFile != null)
                {
                    // Field values carry the whole file as base64 text.
                    string pdfInvoice64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    arrayOfFiledt.Add(new AdditionalField() { field_id = iFilePDF, field_value = pdfInvoice64 });
                }
                if (input.IsWZ && iFileWZ > 0 && input.ContentFileWZ != null)
                {
                    arrayOfFiledt.Add(new AdditionalField() { field_id = iFileWZ, field_value = Convert.ToBase64String(input.ContentFileWZ, 0, input.ContentFileWZ.Length) });
                    // The WZ number is sent together with the WZ file, even when iWZNumber stayed
                    // 0.
                    arrayOfFiledt.Add(new AdditionalField() { field_id = iWZNumber, field_value = input.DocumentWZ_Number });
                }

                var body = new UpdatePDF() { document_number = input.invoice_number, additional_fields = arrayOfFiledt.ToArray() };
                
                // Status is included only when positive. Otherwise it stays unset in the body.
                if(input.OrderStatus > 0)
                {
                    body.status = input.OrderStatus;
                }

                // The order is updated with PUT on orders/{order_id}. Success means a response
                // whose id is above 0.
                var response = conn.DoRequest<GetNewPDF>($"orders/{input.order_id}", TypeREST.PUT, body);

                if (response != null && response.id > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if(input.OrderStatus > 0)
            {
                UpdatePDF body = new UpdatePDF();
                body.status = input.OrderStatus;
                var response = conn.DoRequest<GetNewPDF>($"orders/{input.order_id}", TypeREST.PUT, body);
          
                if (response != null && response.id > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                // Nothing was sent: a warning is logged, with wording chosen by whether the
                // invoice file was present, and the result is false.
                if (input.ContentFile != null)
                {
                   evLog.Add(new EventLogHelper() { ErrMsg = "Dla zamówienia nr. " + input.order_id.ToString() + ". Brak PDF z fakturą.", ShopId = Wejscie.IdUstawienia, Type = EventType.NMN1, SKU = input.order_id.ToString(), StackTrace = String.Empty });
                }
                else
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = "Dla zamówienia nr. " + input.order_id.ToString() + " nie udało się dodać pola Faktura w pdf. Nie znaleziono pola dla PDF.", ShopId = Wejscie.IdUstawienia, Type = EventType.NMN1, SKU = input.order_id.ToString(), StackTrace = String.Empty });
                }
                result = false;
            }

            // Only a successful update records the invoice in the document map through
            // UpdateMapDocIssue, using the invoice id and the value 1.
            if (result)
            {
                string info = String.Empty;
                UpdateMapDocIssue(Wejscie.ConnStrEmo, Wejscie.Url, input.invoice_id, 1, ref info);
            }

            return result;
        }
    }
}
