/*
 * Turns a list of drop-shipping order lines into saved goods-receipt (PZ) documents in the Sfera
 * data model, then into inter-warehouse transfer documents that move the received goods on to the
 * order's warehouse. AddPZ is the entry point: it groups the lines, calls CreatePz once per group,
 * and calls CreateMm only if every PZ was saved. If any PZ or the transfer step fails, AddPZ
 * deletes the PZ documents it already saved. Every step reaches the data model through the handle
 * held in Conn, and the outcome of each step comes back as a Message whose DocumentType is 3 for a
 * PZ and 4 for a transfer. GetCurrency resolves the currency symbol for each PZ.
 */
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using InsERT.Moria.Waluty;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace DropShippingPz
{
    /// <summary>
    /// Implements the PZ import contract. Callers must set Conn to an open Uchwyt before calling
    /// AddPZ, because every data-model service used here is obtained from that handle.
    /// </summary>
    internal class DropShippingImporter : lormeVan.Set.PZ.IPZ
    {
        public lormeVan.Set.Zamowienia.ConnectionInfo SourceConnectionInfo
        {
            get
            {
                return this.sourceConnectionInfo;
            }
            set
            {
                this.sourceConnectionInfo = value;
            }
        }

        public lormeVan.Set.Zamowienia.ConnectionInfo DestinationConnectionInfo
        {
            get
            {
                return this.destinationConnectionInfo;
            }
            set
            {
                this.destinationConnectionInfo = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        /// <summary>
        /// Every method here casts this value to Uchwyt. A null value or any other type makes the
        /// cast throw; in CreatePz, CreateMm and AddPZ that exception ends up as a failed Message.
        /// </summary>
        public object Conn
        {
            get
            {
                return this.conn;
            }
            set
            {
                this.conn = value;
            }
        }

        public object Trans
        {
            get
            {
                return this.trans;
            }
            set
            {
                this.trans = value;
            }
        }

        public lormeVan.Set.Connection.Wejcie Dane
        {
            get
            {
                return this.dane;
            }
            set
            {
                this.dane = value;
            }
        }

        /// <summary>
        /// Returns the Waluta whose symbol matches. It falls back to the default PLN currency when
        /// the symbol is not in the fixed list, or when the lookup throws.
        /// </summary>
        private Waluta GetCurrency(string symbol)
        {
            string[] knownSymbols = null;
            Waluta result;
            try
            {
                if (knownSymbols == null)
                {
                    knownSymbols = new string[]
                    {
                        "PLN",
                        "EUR",
                        "USD",
                        "JPY",
                        "GBP",
                        "AUD",
                        "CAN",
                        "CAD",
                        "NZD",
                        "MXN",
                        "RUB",
                        "UAH"
                    };
                }
                IWaluty iwaluty = ((Uchwyt)this.Conn).PodajObiektTypu<IWaluty>();
                // Contains is an exact, case-sensitive match against the upper-case list. For
                // example, "EUR" goes to the lookup, while "eur" or an empty symbol goes straight
                // to PLN.
                if (knownSymbols.Contains(symbol))
                {
                    // Scans all currencies for the upper-cased symbol. If no currency row has that
                    // symbol, FirstOrDefault returns null and the document gets no currency from
                    // this method.
                    result = iwaluty.Dane.Wszystkie(new string[0]).Where((Waluta _) => _.Symbol == symbol.ToUpper()).FirstOrDefault<Waluta>();
                }
                else
                {
                    result = iwaluty.DaneDomyslne.PLN;
                }
            }
            catch
            {
                // The handle is fetched again here because the exception may have been thrown
                // before iwaluty was assigned in the try block.
                IWaluty iwaluty = ((Uchwyt)this.Conn).PodajObiektTypu<IWaluty>();
                result = iwaluty.DaneDomyslne.PLN;
            }
            return result;
        }

        /// <summary>
        /// Builds and saves one PZ document for a group of lines that share the same supplier,
        /// warehouse, price list, price mode, stock effect and currency. It returns a Message that
        /// carries the new document's id and full signature on success, or error text on failure. A
        /// missing product or a failed line add returns early, and because no Zapisz call has been
        /// made, the using block disposes the document unsaved.
        /// </summary>
        private lormeVan.Set.PZ.Message CreatePz(List<DropShippingOrder> orders, string orderNumber, long shopId, string externalNumber, string nip, int distributorId, int warehouseId, bool netPrices, int priceLevelId, int stockEffect, string currency)
        {
            lormeVan.Set.PZ.Message message = new lormeVan.Set.PZ.Message
            {
                Result = true,
                Msg = "OK"
            };
            try
            {
                IStatusyDokumentow iStatusyDokumentow = ((Uchwyt)this.Conn).PodajObiektTypu<IStatusyDokumentow>();
                var przyjeciaZewnetrzne = ((Uchwyt)this.Conn).PodajObiektTypu<IPrzyjeciaZewnetrzne>();
                var konfiguracja = ((Uchwyt)this.Conn).PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                // If no warehouse has this id, magazyn is null and is still assigned to the
                // document; Zapisz then decides whether the document is valid.
                var magazyn = ((Uchwyt)this.Conn).PodajObiektTypu<IMagazyny>().Dane.Wszystkie(new string[0]).Where((Magazyn _) => _.Id == warehouseId).FirstOrDefault<Magazyn>();
                var iPodmioty = ((Uchwyt)this.Conn).PodajObiektTypu<IPodmioty>();
                Podmiot podmiot = null;
                // An explicit distributor id wins. A value of zero or less, or an id that matches
                // no company, falls through to the tax-number lookup below.
                if (distributorId > 0)
                {
                    podmiot = iPodmioty.Dane.WszystkieFirmy().Where((Podmiot _) => _.Id == distributorId).FirstOrDefault<Podmiot>();
                }
                if (podmiot == null)
                {
                    // Matches the tax number against both the domestic NIP and the EU NIPUE field.
                    // The first matching company is used, and null is kept if none matches.
                    podmiot = iPodmioty.Dane.WszystkieFirmy().Where((Podmiot _) => _.NIP == nip || _.NIPUE == nip).FirstOrDefault<Podmiot>();
                }
                // The using block disposes the document on every exit path, including the early
                // returns inside the line loop.
                using (var doc = przyjeciaZewnetrzne.Utworz(konfiguracja))
                {
                    doc.Dane.NumerZewnetrzny = externalNumber;
                    doc.Dane.Magazyn = magazyn;
                    doc.Dane.Waluta = this.GetCurrency(currency);
                    // Lists the order number of every line, repeats included. For example, three
                    // lines from orders A, A and B give "Nr. zamówienia: A; A; B".
                    doc.Dane.Uwagi = "Nr. zamówienia: " + string.Join("; ", orders.Select((DropShippingOrder o) => o.OrderNumber));
                    // The price level is only set when a positive id is given and a matching row
                    // exists. Otherwise the configuration default is left in place.
                    if (priceLevelId > 0)
                    {
                        IQueryable<PoziomCen> source = ((Uchwyt)this.Conn).PodajObiektTypu<IPoziomyCen>().Dane.Wszystkie(new string[0]);
                        if (source != null)
                        {
                            PoziomCen poziomCen = source.Where((PoziomCen _) => _.Id == priceLevelId).FirstOrDefault<PoziomCen>();
                            if (poziomCen != null)
                            {
                                doc.Dane.PoziomCen = poziomCen;
                            }
                        }
                    }
                    doc.Dane.Podmiot = podmiot;
                    // Chooses whether line values are recalculated from net or from gross prices.
                    // This must match the price fields filled in per line further down.
                    if (netPrices)
                    {
                        doc.Dane.OperacjePrzeliczaniaPozycji = new Guid?(OperacjePrzeliczaniaPozycji.Netto_ID);
                    }
                    else
                    {
                        doc.Dane.OperacjePrzeliczaniaPozycji = new Guid?(OperacjePrzeliczaniaPozycji.Brutto_ID);
                    }
                    // Stock effect 2 creates the document with deferred status. The value 1, and
                    // any other value, create it as received goods.
                    switch (stockEffect)
                    {
                        case 1:
                            doc.Dane.StatusDokumentu = iStatusyDokumentow.DaneDomyslne.Przychod_PrzyjetyTowar;
                            break;
                        case 2:
                            doc.Dane.StatusDokumentu = iStatusyDokumentow.DaneDomyslne.Przychod_Odlozony;
                            break;
                        default:
                            doc.Dane.StatusDokumentu = iStatusyDokumentow.DaneDomyslne.Przychod_PrzyjetyTowar;
                            break;
                    }
                    var uchwyt = doc.Pozycje;
                    var _asortymenty = ((Uchwyt)this.Conn).PodajObiektTypu<IAsortymenty>();
                    using (var enumerator = orders.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            DropShippingOrder order = enumerator.Current;
                            PozycjaDokumentu pozycjaDokumentu = null;
                            // Products are matched by their numeric id in Item. The error text
                            // below names the SKU only so that the message is readable.
                            Asortyment asortyment = _asortymenty.Dane.Wszystkie(new string[0])
                                .Where((Asortyment _) => _.Id == order.Item)
                                .FirstOrDefault<Asortyment>();
                            if (asortyment != null)
                            {
                                // Quantity is taken in the product's sales unit, so Qty must be
                                // expressed in that unit.
                                pozycjaDokumentu = uchwyt.Dodaj(asortyment, order.Qty, asortyment.JednostkaSprzedazy);
                                if (pozycjaDokumentu == null)
                                {
                                    return new lormeVan.Set.PZ.Message
                                    {
                                        Result = false,
                                        Id = 0,
                                        Msg = "Wystąpił nieoczekiwany błąd podczas dodawania pozycji.",
                                        StackTrace = string.Empty
                                    };
                                }
                                // The same purchase price is written before and after discount, so
                                // the line carries no discount. Net or gross fields are chosen to
                                // match the recalculation mode set above.
                                if (!netPrices)
                                {
                                    pozycjaDokumentu.Cena.BruttoPrzedRabatem = order.PurchasePrice;
                                    pozycjaDokumentu.Cena.BruttoPoRabacie = order.PurchasePrice;
                                }
                                else
                                {
                                    pozycjaDokumentu.Cena.NettoPrzedRabatem = order.PurchasePrice;
                                    pozycjaDokumentu.Cena.NettoPoRabacie = order.PurchasePrice;
                                }
                            }
                            else
                            {
                                return new lormeVan.Set.PZ.Message
                                {
                                    Result = false,
                                    Id = 0,
                                    Msg = "Nie znaleziono asortymentu o symbolu: " + order.SKU,
                                    StackTrace = string.Empty
                                };
                            }
                        }
                    }
                    // Przelicz recalculates the totals from the line prices before the save, so
                    // the stored values agree with the prices that were just written.
                    doc.Przelicz();
                    if (!doc.Zapisz())
                    {
                        string bledyWalidacji = string.Empty;
                        message.Result = false;
                        // Collects each validation issue as "message - location", plus " - symbol"
                        // when the issue has a symbol, one per line, so the caller sees every
                        // reason the save was rejected.
                        foreach (Rozszerzenia.ValidationIssue walidacjaDokumentu in Rozszerzenia.IdentyfikatoryWalidacjiDokumentu((Uchwyt)this.Conn, doc))
                        {
                            if (!string.IsNullOrEmpty(walidacjaDokumentu.Symbol))
                            {
                                bledyWalidacji += string.Format("{0} - {1} - {2}" + Environment.NewLine, walidacjaDokumentu.Komunikat().ToString(), walidacjaDokumentu.PodajStringLokalizacja(), walidacjaDokumentu.Symbol);
                            }
                            else
                            {
                                bledyWalidacji += string.Format("{0} - {1}" + Environment.NewLine, walidacjaDokumentu.Komunikat().ToString(), walidacjaDokumentu.PodajStringLokalizacja());
                            }
                        }
                        if (bledyWalidacji == string.Empty)
                        {
                            message.Msg = "Podczas próby zapisu dokumentu wystąpił błąd.";
                        }
                        else
                        {
                            message.Msg = "Podczas próby zapisu dokumentu wystąpił błąd:" + Environment.NewLine + bledyWalidacji;
                        }
                        message.DocumentType = 3;
                    }
                    else
                    {
                        // On success, Msg holds the document's full signature rather than "OK",
                        // and ShopId ties the result back to the shop that placed the order.
                        message.Result = true;
                        message.Id = doc.Dane.Id;
                        message.Msg = doc.Dane.NumerWewnetrzny.PelnaSygnatura;
                        message.DocumentType = 3;
                        message.ShopId = shopId;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the build, such as a failed cast of Conn, becomes a failed
                // PZ message that keeps the stack trace for the caller.
                message.Result = false;
                message.Msg = "Podczas próby zapisu dokumentu wystąpił nieoczekiwany błąd  " + ex.Message;
                message.StackTrace = ex.StackTrace;
                message.DocumentType = 3;
            }
            return message;
        }

        /// <summary>
        /// Creates the PZ documents, then the transfer documents, and returns one or more Messages
        /// per group or line. Work is only kept when every step succeeds: a failed PZ removes all
        /// saved PZs, and a failed transfer also removes them and appends the transfer's error
        /// message.
        /// </summary>
        public List<lormeVan.Set.PZ.Message> AddPZ(List<DropShippingOrder> orders, bool groupByOrder)
        {
            List<lormeVan.Set.PZ.Message> messages = new List<lormeVan.Set.PZ.Message>();
            try
            {
                IPrzyjeciaZewnetrzne przyjeciaZewnetrzne = ((Uchwyt)this.Conn).PodajObiektTypu<IPrzyjeciaZewnetrzne>();
                Konfiguracja konfiguracja = ((Uchwyt)this.Conn).PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                // When true, each distinct order number gets its own PZ per supplier key. When
                // false, lines from many orders that share a supplier key are combined into one
                // PZ.
                if (groupByOrder)
                {
                    var orderGroups = (from _ in orders
                                       group _ by new { _.OrderNumber, _.ShopId, _.Distributor, _.DistributoraTaxID, _.DistributorId, _.Warehouse, _.SkutekMagazynowy, _.Cennik, _.CenyNetto, _.Waluta } into g
                                       select g.Key).ToList();
                    using (var enumerator = orderGroups.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            var key = enumerator.Current;
                            // Re-selects the lines that match every key field, so the PZ contains
                            // exactly the lines of this group.
                            List<DropShippingOrder> orderLines = (from _ in orders
                                                                  where _.OrderNumber == key.OrderNumber && _.Distributor == key.Distributor && _.Warehouse == key.Warehouse && _.Waluta == key.Waluta && _.ShopId == key.ShopId && _.DistributoraTaxID == key.DistributoraTaxID && _.DistributorId == key.DistributorId && _.SkutekMagazynowy == key.SkutekMagazynowy && _.Cennik == key.Cennik && _.CenyNetto == key.CenyNetto
                                                                  select _).ToList<DropShippingOrder>();
                            // The external number joins the order number and the distributor. For
                            // example, order 1001 from distributor D gives "1001_D".
                            lormeVan.Set.PZ.Message item = this.CreatePz(orderLines, key.OrderNumber, key.ShopId, string.Format("{0}_{1}", key.OrderNumber, key.Distributor), key.DistributoraTaxID, key.DistributorId, key.Warehouse, key.CenyNetto, key.Cennik, key.SkutekMagazynowy, key.Waluta);
                            messages.Add(item);
                        }
                    }
                }
                else
                {
                    // This key leaves out the order number and shop. One document can therefore
                    // cover lines from several orders and several shops.
                    var distributorGroups = (from _ in orders
                                             group _ by new { _.Distributor, _.DistributoraTaxID, _.DistributorId, _.Warehouse, _.SkutekMagazynowy, _.Cennik, _.CenyNetto, _.Waluta } into g
                                             select g.Key).ToList();
                    using (var enumerator = distributorGroups.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            var key = enumerator.Current;
                            List<DropShippingOrder> distributorLines = (from o in orders
                                                                        where o.Distributor == key.Distributor && o.Warehouse == key.Warehouse && o.Waluta == key.Waluta && o.DistributoraTaxID == key.DistributoraTaxID && o.DistributorId == key.DistributorId && o.SkutekMagazynowy == key.SkutekMagazynowy && o.Cennik == key.Cennik && o.CenyNetto == key.CenyNetto
                                                                        select o).ToList<DropShippingOrder>();
                            // The group came from these same lines, so it always has a first line.
                            // Its order number and shop are used for the document header and its
                            // external number.
                            DropShippingOrder first = distributorLines.FirstOrDefault<DropShippingOrder>();
                            lormeVan.Set.PZ.Message result = this.CreatePz(distributorLines, first.OrderNumber, first.ShopId, string.Format("{0}_{1}", first.OrderNumber, key.Distributor), key.DistributoraTaxID, key.DistributorId, key.Warehouse, key.CenyNetto, key.Cennik, key.SkutekMagazynowy, key.Waluta);
                            // The single PZ result is copied once per line, each copy carrying
                            // that line's ShopId. For example, three lines from two shops give
                            // three messages with the same Id, so every shop receives its document
                            // number.
                            List<lormeVan.Set.PZ.Message> orderMessages = (from order in distributorLines
                                                                         select new lormeVan.Set.PZ.Message
                                                                         {
                                                                             DocumentType = result.DocumentType,
                                                                             Id = result.Id,
                                                                             Msg = result.Msg,
                                                                             Result = result.Result,
                                                                             ShopId = order.ShopId,
                                                                             StackTrace = result.StackTrace
                                                                         }).ToList<lormeVan.Set.PZ.Message>();
                            messages.AddRange(orderMessages);
                        }
                    }
                }

                // The transfer step runs only when no message so far reports a failure.
                if ((from _ in messages
                     where !_.Result
                     select _).Count<lormeVan.Set.PZ.Message>() == 0)
                {
                    // CreateMm gets all order lines, not just one group, because it regroups them
                    // itself by source warehouse.
                    lormeVan.Set.PZ.Message mmResult = this.CreateMm(orders);
                    if (mmResult.Result)
                    {
                        // The transfer result is copied once per order line so that each shop's
                        // line gets the transfer's id and signature. The query runs when AddRange
                        // enumerates it.
                        IEnumerable<lormeVan.Set.PZ.Message> transferMessages = from order in orders
                                                                              select new lormeVan.Set.PZ.Message
                                                                              {
                                                                                  DocumentType = mmResult.DocumentType,
                                                                                  Id = mmResult.Id,
                                                                                  Msg = mmResult.Msg,
                                                                                  Result = mmResult.Result,
                                                                                  ShopId = order.ShopId,
                                                                                  StackTrace = mmResult.StackTrace
                                                                              };
                        messages.AddRange(transferMessages);
                    }
                    else
                    {
                        // Messages that share an Id, because one PZ was copied to several lines,
                        // are reduced to one, so each saved PZ is deleted exactly once. Failed
                        // messages have Id 0 and are skipped.
                        using (IEnumerator<lormeVan.Set.PZ.Message> enumerator = (from _ in messages
                                                                                where _.Id > 0
                                                                                group _ by _.Id into g
                                                                                select g.First()).GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                lormeVan.Set.PZ.Message created = enumerator.Current;
                                DokumentPZ dokumentPZ = (from d in przyjeciaZewnetrzne.Dane.Wszystkie(new string[0])
                                                         where d.Id == created.Id
                                                         select d).FirstOrDefault<DokumentPZ>();
                                // Loads the saved PZ by id and removes it, undoing the receipt
                                // because the goods could not be transferred.
                                przyjeciaZewnetrzne.Znajdz(dokumentPZ).Usun();
                            }
                        }
                        // Only the failed transfer message is added here; the PZ messages stay in
                        // the list and still show their earlier success.
                        messages.Add(mmResult);
                    }
                }
                else
                {
                    // At least one PZ failed, so every PZ that did save is removed and no transfer
                    // is attempted. The messages are returned unchanged so the caller can see
                    // which group failed.
                    using (IEnumerator<lormeVan.Set.PZ.Message> enumerator = (from _ in messages
                                                                            where _.Id > 0
                                                                            group _ by _.Id into g
                                                                            select g.First()).GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            lormeVan.Set.PZ.Message created = enumerator.Current;
                            DokumentPZ dokumentPZ = (from d in przyjeciaZewnetrzne.Dane.Wszystkie(new string[0])
                                                     where d.Id == created.Id
                                                     select d).FirstOrDefault<DokumentPZ>();
                            przyjeciaZewnetrzne.Znajdz(dokumentPZ).Usun();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown outside CreatePz and CreateMm, such as during grouping or a
                // deletion, adds one failed message to any messages already collected.
                messages.Add(new lormeVan.Set.PZ.Message
                {
                    Id = 0,
                    Result = false,
                    Msg = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
            return messages;
        }

        /// <summary>
        /// Creates one single-step transfer per distinct source warehouse, each moving that
        /// warehouse's lines into the order warehouse. It stops at the first failed save and
        /// returns that failure. After a success the next document overwrites Id and Msg, so the
        /// returned message describes the last document saved.
        /// </summary>
        private lormeVan.Set.PZ.Message CreateMm(List<DropShippingOrder> orders)
        {
            lormeVan.Set.PZ.Message result = new lormeVan.Set.PZ.Message
            {
                Result = true,
                Msg = "OK"
            };
            try
            {
                IAsortymenty _asortymenty = ((Uchwyt)this.Conn).PodajObiektTypu<IAsortymenty>();
                // The target warehouse comes only from the first line's OrderWarehouse. All lines
                // are assumed to go to that same warehouse.
                int warehouseID = orders.FirstOrDefault<DropShippingOrder>().OrderWarehouse;
                Magazyn tomagazyn = ((Uchwyt)this.Conn).PodajObiektTypu<IMagazyny>().Dane.Wszystkie(new string[0])
                    .Where((Magazyn _) => _.Id == warehouseID).FirstOrDefault<Magazyn>();
                // Groups lines by the PZ warehouse they were received into. For example, lines
                // received into warehouses 2, 2 and 5 give two transfer documents.
                using (IEnumerator<int> enumerator = (from _ in orders
                                                      group _ by _.Warehouse into g
                                                      select g.Key).GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int sourceWarehouseId = enumerator.Current;
                        Magazyn magazyn = ((Uchwyt)this.Conn).PodajObiektTypu<IMagazyny>().Dane
                            .Wszystkie(new string[0])
                            .Where((Magazyn _) => _.Id == sourceWarehouseId)
                            .FirstOrDefault<Magazyn>();
                        Konfiguracja daneDomyslne = ((Uchwyt)this.Conn).PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzyjecieMiedzymagazynowe;
                        using (var doc = ((Uchwyt)this.Conn).PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>()
                            .Utworz(daneDomyslne))
                        {
                            // Called before DokumentMMW is used: it sets the document up as a
                            // one-step move, and the source warehouse is then set on DokumentMMW
                            // while the target is set on the document itself.
                            doc.UtworzJakoPrzesuniecieJednokrokowe();
                            doc.Dane.DokumentMMW.Magazyn = magazyn;
                            doc.Dane.Magazyn = tomagazyn;
                            // Lists the order numbers of every line passed in, not only those from
                            // this source warehouse.
                            doc.Dane.Uwagi = "Nr. zamówienia: " + string.Join("; ", orders.Select((DropShippingOrder o) => o.OrderNumber));
                            using (IEnumerator<DropShippingOrder> lineEnumerator = (from _ in orders
                                                                                    where _.Warehouse == sourceWarehouseId
                                                                                    select _).GetEnumerator())
                            {
                                while (lineEnumerator.MoveNext())
                                {
                                    DropShippingOrder order = lineEnumerator.Current;
                                    Asortyment asortyment = (from _ in _asortymenty.Dane.Wszystkie(new string[0])
                                                             where _.Id == order.Item
                                                             select _).FirstOrDefault<Asortyment>();
                                    // Products are again matched by id in Item. A product missing
                                    // here makes the next access throw, and the catch block below
                                    // turns that into a failed transfer.
                                    PozycjaDokumentu pozycjaDokumentu = doc.Pozycje.Dodaj(asortyment, order.Qty, asortyment.JednostkaSprzedazy);
                                    // A positive purchase price is used as the net value. Zero or
                                    // a negative price falls back to the line's record price, so a
                                    // transfer never carries a price of zero from the order.
                                    if (order.PurchasePrice > decimal.Zero)
                                    {
                                        pozycjaDokumentu.Cena.NettoPrzedRabatem = order.PurchasePrice;
                                    }
                                    else
                                    {
                                        pozycjaDokumentu.Cena.NettoPrzedRabatem = pozycjaDokumentu.CenaEwidencyjna;
                                    }
                                }
                            }
                            // On a failed save the loop stops, so documents for later source
                            // warehouses are not created. Documents saved earlier in the loop are
                            // left in place.
                            if (!doc.Zapisz())
                            {
                                result.Result = false;
                                string opisBledu = "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu.";
                                // Appends each validation issue to the fixed error text in the
                                // same "message - location - symbol" form that CreatePz uses.
                                foreach (Rozszerzenia.ValidationIssue walidacjaDokumentu in Rozszerzenia.IdentyfikatoryWalidacjiDokumentu((Uchwyt)this.Conn, doc))
                                {
                                    if (!string.IsNullOrEmpty(walidacjaDokumentu.Symbol))
                                    {
                                        opisBledu += string.Format("{0} - {1} - {2}" + Environment.NewLine, walidacjaDokumentu.Komunikat().ToString(), walidacjaDokumentu.PodajStringLokalizacja(), walidacjaDokumentu.Symbol);
                                    }
                                    else
                                    {
                                        opisBledu += string.Format("{0} - {1}" + Environment.NewLine, walidacjaDokumentu.Komunikat().ToString(), walidacjaDokumentu.PodajStringLokalizacja());
                                    }
                                }
                                if (opisBledu == string.Empty)
                                {
                                    opisBledu = "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu.";
                                }
                                result.Msg = opisBledu;
                                result.DocumentType = 4;
                                break;
                            }
                            else
                            {
                                result.Result = true;
                                result.Id = doc.Dane.Id;
                                result.Msg = doc.Dane.NumerWewnetrzny.PelnaSygnatura;
                                result.DocumentType = 4;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing warehouse or product, is reported as a failed
                // transfer (DocumentType 4) with its message and stack trace.
                result.Result = false;
                result.Msg = "Wystąpił nieoczekiwany błąd podczas tworzenia dokumentu PW-MM - " + ex.Message;
                result.StackTrace = ex.StackTrace;
                result.DocumentType = 4;
            }
            return result;
        }

        /// <summary>
        /// The B2B path is not implemented: it always returns a one-element list holding a failed
        /// message with the text "Nie zaimplementowano".
        /// </summary>
        public List<lormeVan.Set.PZ.Message> B2BPZ(List<DropShippingOrder> orders, lormeVan.Set.PZ.Dane konfiguracja)
        {
            return new List<lormeVan.Set.PZ.Message>
            {
                new lormeVan.Set.PZ.Message
                {
                    Result = false,
                    Msg = "Nie zaimplementowano"
                }
            };
        }

        public DropShippingImporter()
        {
        }

        private lormeVan.Set.Zamowienia.ConnectionInfo sourceConnectionInfo;

        private lormeVan.Set.Zamowienia.ConnectionInfo destinationConnectionInfo;

        private string errMsg;

        private object conn;

        private object trans;

        private lormeVan.Set.Connection.Wejcie dane;
    }
}
