/*
 * Downloads orders from a web shop through the export object, screens each one against local
 * settings and the emow2s database, and returns them along with one OrderViewModel row for each
 * order it keeps. Zaladunek first settles which shop statuses to request, fills a Dane request,
 * loads the stored order rows and passes both to Wyslij. Each returned order then goes through
 * skip checks, optional stock allocation across warehouses or linked databases, and change
 * detection. Skipped orders are collected in removedOrders and permanentErrors and applied after
 * the loop, and split-off orders are appended at the end.
 */
using Telerik.WinControls.UI;

using System;
using System.Collections.Generic;
using System.Linq;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// All input comes from load and almost all output goes into the returned object; the
        /// exceptions are the static count IloscPrzetwarzanychZamowien, rows written to emow2s,
        /// queue calls on Form1 and event-log entries. Any exception outside the per-order try is
        /// caught at the bottom and turned into errMsg, so callers must inspect errMsg rather than
        /// expect an exception. Because the method is static, IloscPrzetwarzanychZamowien must be a
        /// static member of s_zam.
        /// </summary>
        public static s_zam.LoadReturnParameters Zaladunek(s_zam.LoadParameters load)
        {
            // LoadScope carries the load parameters, so the query lambdas and the
            // NewPaymentFromGroup, NewDeliveryFromGroup, NewSourceFromGroup and
            // IsDefaultSubWarehouse delegates used further down can reach the settings.
            s_zam.LoadScope loadScope = new s_zam.LoadScope();
            loadScope.load = load;
            s_zam.LoadReturnParameters loadReturnParameters = new s_zam.LoadReturnParameters();
            // showOrder starts as an empty list, so a caller still gets a list when an exception
            // ends the method before any order is shown.
            loadReturnParameters.showOrder = new global::System.Collections.Generic.List<global::bralaVik.web.OrderViewModel>();
            try
            {
                // The export object is built from a looked-up string, the setting id, the
                // web-service and product settings and the main connection string. Its Wyslij call
                // below does the download, and it collects its own problems in evLog and ErrMsg,
                // which are read after that call.
                global::ixraLio.Eksport.zamowienia zamowienia = new global::ixraLio.Eksport.zamowienia(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-287408655 + 1289819862) ^ 1002407479), loadScope.load.IdUstawienia, loadScope.load.uWebserwis, loadScope.load.uProdukty, loadScope.load.ConnStr, null);
                // CzasPostoju is not among the constructor arguments, so it is copied from the
                // product settings before Wyslij is called.
                zamowienia.CzasPostoju = loadScope.load.uProdukty.CzasPostoju;
                // A single emow2s context serves every lookup and write in the rest of the method.
                // It is disposed when the block ends, including when an exception jumps to the
                // outer catch, so any row added but not saved by then is discarded.
                using (global::wapro2sklep.model.emow2s emow2s = new global::wapro2sklep.model.emow2s(loadScope.load.ConnStrEmo))
                {
                    // OrderFetchScope links the load scope to the Dane request and the date
                    // window, and the per-order scopes below reach both through fetchScope.
                    s_zam.OrderFetchScope orderScope = new s_zam.OrderFetchScope();
                    orderScope.loadScope = loadScope;
                    // statuses starts as the configured download statuses and is either replaced
                    // or extended below before it goes into Dane.Status.
                    global::System.Collections.Generic.List<global::System.Int32> statuses = orderScope.loadScope.load.uProdukty.StatusPobrania;
                    global::System.Data.Entity.DbSet<wapro2sklep.model.status_mapa> statusMapSet = emow2s.status_mapa;
                    // The status maps of this shop are read once into memory. The per-order
                    // mapping further down filters this list and does not query again.
                    global::System.Collections.Generic.List<wapro2sklep.model.status_mapa> statusMaps = statusMapSet.Where(status_mapa => status_mapa.statm_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia).ToList();
                    // oneOrderMode becomes true when explicit or reprocess order ids are
                    // requested. It later forces changeData, so every such order is shown with
                    // Import set.
                    bool oneOrderMode;
                    // A non-empty CurrentStates list replaces the configured statuses completely.
                    // Each name is matched against this shop's statusy rows, and only matches with
                    // a positive st_SklepId are kept. Names that match nothing are dropped without
                    // a log entry, so a list where no name matches leaves statuses empty.
                    if (orderScope.loadScope.load.CurrentStates.Count() > 0)
                    {
                        statuses = new global::System.Collections.Generic.List<global::System.Int32>();
                        foreach (global::System.String currentState in orderScope.loadScope.load.CurrentStates)
                        {
                            // StateScope gives the query lambda the current state name together
                            // with the shop id reached through fetchScope.
                            s_zam.StateScope stateScope = new s_zam.StateScope();
                            stateScope.fetchScope = orderScope;
                            stateScope.state = currentState;
                            global::System.Data.Entity.DbSet<wapro2sklep.model.statusy> statusSet = emow2s.statusy;
                            // The stored name is lowered and trimmed inside the query, but
                            // currentState is compared as given. Entries in CurrentStates must
                            // therefore already be lower case and trimmed to match. When several
                            // rows match, FirstOrDefault takes one of them.
                            global::wapro2sklep.model.statusy foundStatus = statusSet.Where(status => status.st_Sklep == (global::System.Int32?)stateScope.fetchScope.loadScope.load.IdUstawienia && status.st_Nazwa.ToLower().Trim() == stateScope.state).FirstOrDefault<global::wapro2sklep.model.statusy>();
                            if (foundStatus != null && foundStatus.st_SklepId.HasValue && foundStatus.st_SklepId.Value > 0)
                            {
                                statuses.Add(foundStatus.st_SklepId.Value);
                            }
                        }
                    }
                    else
                    {
                        // When more than one status is configured and any entry passes
                        // LoadFilters.IsEveryStatus, the whole list collapses to a single 0.
                        if (statuses.Count > 1)
                        {
                            if (statuses.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(s_zam.LoadFilters.Instance.IsEveryStatus)).Count() > 0)
                            {
                                statuses = new global::System.Collections.Generic.List<global::System.Int32> { 0 };
                            }
                        }
                        // When no entry passes IsEveryStatusToFetch, the StatusRemove entries
                        // accepted by IsSpecificStatusToAdd are appended, provided at least one
                        // StatusRemove entry passes IsSpecificStatus. The shop is then also asked
                        // for orders in those statuses.
                        if (statuses.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(s_zam.LoadFilters.Instance.IsEveryStatusToFetch)).Count() == 0)
                        {
                            if (orderScope.loadScope.load.uProdukty.StatusRemove.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(s_zam.LoadFilters.Instance.IsSpecificStatus)).Count() > 0)
                            {
                                statuses.AddRange(orderScope.loadScope.load.uProdukty.StatusRemove.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(s_zam.LoadFilters.Instance.IsSpecificStatusToAdd)));
                            }
                        }
                    }
                    // Dane is the request handed to Wyslij, and most fields are direct copies of
                    // product settings. Data uses the default string unless ZamUpdate is set. In
                    // that case ZamUpdateData is sent as a short date only when its year is past
                    // the cutoff in the condition, and the default string is used otherwise.
                    // ZamowieniaZPrzed falls back to 3 when the setting is 0. Status takes the
                    // list settled above.
                    orderScope.dane = new global::ixraLio.Eksport.zamowienia.Dane
                    {
                        SellyPersonalComment = orderScope.loadScope.load.uProdukty.SellyPersonalComment,
                        OrderAddShipnameToPaymentIfIsCOD = orderScope.loadScope.load.uProdukty.OrderAddShipnameToPaymentIfIsCOD,
                        CzyZamienicNIPNaPusty = orderScope.loadScope.load.uProdukty.CzyZamienicNIPNaPusty,
                        OrderSourceId = orderScope.loadScope.load.uProdukty.OrderSourceId,
                        EnableUrlEncode = orderScope.loadScope.load.uProdukty.EnableUrlEncode,
                        SelectedOrderSource = orderScope.loadScope.load.uProdukty.SelectedOrderSource,
                        AlwaysOrderId = orderScope.loadScope.load.uProdukty.AlwaysOrderId,
                        ShopNumber = orderScope.loadScope.load.uProdukty.OrdersOnlyUpdatePackage,
                        czySymbolFK = orderScope.loadScope.load.uProdukty.SklepSymbolFK,
                        Wyroznik = orderScope.loadScope.load.uProdukty.ZamWyroznik,
                        Status = statuses,
                        Data = ((!orderScope.loadScope.load.ZamUpdate) ? SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-755038447 ^ -755034919) : ((orderScope.loadScope.load.ZamUpdateData.Year > 2017) ? orderScope.loadScope.load.ZamUpdateData.ToShortDateString() : SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-755038447 ^ -755034919))),
                        SeparatorAtrybutu = orderScope.loadScope.load.uProdukty.SeparatorAtrybutu,
                        ExpAtrybuty = orderScope.loadScope.load.uProdukty.ExpAtrybut,
                        SymbolToId = orderScope.loadScope.load.uProdukty.SymbolToId,
                        ZamowieniaZPrzed = ((orderScope.loadScope.load.uProdukty.ZamowieniaZPrzed == 0) ? 3 : orderScope.loadScope.load.uProdukty.ZamowieniaZPrzed),
                        SzukajPoEAN = orderScope.loadScope.load.uProdukty.szukajPoKodzieEAN,
                        VATDostawa = orderScope.loadScope.load.uProdukty.VATDostawa,
                        OrderPaymentsHistory = orderScope.loadScope.load.uProdukty.OrderPaymentsHistory,
                        OrderAdditionalPaymentFields = orderScope.loadScope.load.uProdukty.AdditionalPaymentFields,
                        PaymentAsPaymentWithDeliveryMethod = orderScope.loadScope.load.uProdukty.Sklep_PaymentAsPaymentWithDeliveryMethod,
                        VoucherToAdditionalFields = orderScope.loadScope.load.uProdukty.VoucherToAdditionalFields,
                        ChangeOrdersDataToEnglishChars = orderScope.loadScope.load.uProdukty.ChangeOrdersDataToEnglishChars
                    };
                    // Explicit ids win over order numbers. OrderNumbers is passed only when
                    // OneOrderIDs is empty, and only the id case switches on oneOrderMode.
                    oneOrderMode = false;
                    if (orderScope.loadScope.load.OneOrderIDs.Count > 0)
                    {
                        orderScope.dane.OneOrderIDs = orderScope.loadScope.load.OneOrderIDs;
                        oneOrderMode = true;
                    }
                    else if (orderScope.loadScope.load.OrderNumbers.Count > 0)
                    {
                        orderScope.dane.OrderNumbers = orderScope.loadScope.load.OrderNumbers;
                    }
                    // Each reprocess id is cast from long to int and added to the Dane id list,
                    // and the request is then treated as an id request through oneOrderMode.
                    if (orderScope.loadScope.load.ReprocessOrderIDs != null && orderScope.loadScope.load.ReprocessOrderIDs.Count > 0)
                    {
                        foreach (global::System.Int64 reprocessId in orderScope.loadScope.load.ReprocessOrderIDs)
                        {
                            orderScope.dane.OneOrderIDs.Add((global::System.Int32)reprocessId);
                        }
                        oneOrderMode = true;
                    }
                    // The window for stored rows reaches ZamowieniaZPrzed plus 5 days back from
                    // now, using the raw setting rather than the defaulted Dane value. Example: a
                    // setting of 3 gives now minus 8 days. A setting of 0 gives now minus 5 days,
                    // while Dane still carries 3.
                    orderScope.dateOrder = global::System.DateTime.Now.AddDays((global::System.Double)(-1 * (orderScope.loadScope.load.uProdukty.ZamowieniaZPrzed + 5)));
                    // savedOrders holds copies of local zamowienia rows converted into the export
                    // library's own type. They are passed to Wyslij together with the request.
                    global::System.Collections.Generic.List<global::ixraLio.Data.zamowienia> savedOrders = new global::System.Collections.Generic.List<global::ixraLio.Data.zamowienia>();
                    // The rows loaded depend on the request. With OneOrder set on Dane, only rows
                    // with that single OneOrderID are loaded. Otherwise, with explicit ids, every
                    // row whose shop id is in OneOrderIDs is loaded. Otherwise every row of this
                    // shop dated inside the window is loaded.
                    if (orderScope.dane.OneOrder)
                    {
                        global::System.Data.Entity.DbSet<wapro2sklep.model.zamowienia> orderSet = emow2s.zamowienia;
                        // The query is enumerated while the context is open, and each row is
                        // copied field by field into the library type.
                        foreach (global::wapro2sklep.model.zamowienia dbo_zamowienia in orderSet.Where(order => order.lz_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia && order.lz_IdSklepu == orderScope.dane.OneOrderID))
                        {
                            savedOrders.Add(new global::ixraLio.Data.zamowienia
                            {
                                lz_Data = dbo_zamowienia.lz_Data,
                                lz_IdSklepu = dbo_zamowienia.lz_IdSklepu,
                                lz_Sklep = dbo_zamowienia.lz_Sklep,
                                lz_Dostawa = dbo_zamowienia.lz_Dostawa,
                                lz_eMail = dbo_zamowienia.lz_eMail,
                                lz_Id = dbo_zamowienia.lz_Id,
                                lz_NumerSklepu = dbo_zamowienia.lz_NumerSklepu,
                                lz_Paczkomat = dbo_zamowienia.lz_Paczkomat,
                                lz_Platnosc = dbo_zamowienia.lz_Platnosc,
                                lz_Wyslano = dbo_zamowienia.lz_Wyslano,
                                lz_Zamowienie = dbo_zamowienia.lz_Zamowienie,
                                lz_Zaplacono = dbo_zamowienia.lz_Zaplacono
                            });
                        }
                    }
                    else if (orderScope.loadScope.load.OneOrderIDs.Count > 0)
                    {
                        global::System.Data.Entity.DbSet<wapro2sklep.model.zamowienia> orderSet = emow2s.zamowienia;
                        // Contains on the in-memory id list is translated by Entity Framework into
                        // an IN filter in SQL. lz_IdSklepu is cast to int so that it can be
                        // compared with the list.
                        foreach (global::wapro2sklep.model.zamowienia dbo_zamowienia in orderSet.Where(order => order.lz_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia && orderScope.loadScope.load.OneOrderIDs.Contains((global::System.Int32)order.lz_IdSklepu)))
                        {
                            savedOrders.Add(new global::ixraLio.Data.zamowienia
                            {
                                lz_Data = dbo_zamowienia.lz_Data,
                                lz_IdSklepu = dbo_zamowienia.lz_IdSklepu,
                                lz_Sklep = dbo_zamowienia.lz_Sklep,
                                lz_Dostawa = dbo_zamowienia.lz_Dostawa,
                                lz_eMail = dbo_zamowienia.lz_eMail,
                                lz_Id = dbo_zamowienia.lz_Id,
                                lz_NumerSklepu = dbo_zamowienia.lz_NumerSklepu,
                                lz_Paczkomat = dbo_zamowienia.lz_Paczkomat,
                                lz_Platnosc = dbo_zamowienia.lz_Platnosc,
                                lz_Wyslano = dbo_zamowienia.lz_Wyslano,
                                lz_Zamowienie = dbo_zamowienia.lz_Zamowienie,
                                lz_Zaplacono = dbo_zamowienia.lz_Zaplacono
                            });
                        }
                    }
                    else
                    {
                        global::System.Data.Entity.DbSet<wapro2sklep.model.zamowienia> orderSet = emow2s.zamowienia;
                        // Without explicit ids, only rows with lz_Data on or after dateOrder are
                        // loaded. A null lz_Data fails the comparison in SQL, so such rows are not
                        // passed to Wyslij.
                        foreach (global::wapro2sklep.model.zamowienia dbo_zamowienia in orderSet.Where(order => order.lz_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia && order.lz_Data >= orderScope.dateOrder))
                        {
                            savedOrders.Add(new global::ixraLio.Data.zamowienia
                            {
                                lz_Data = dbo_zamowienia.lz_Data,
                                lz_IdSklepu = dbo_zamowienia.lz_IdSklepu,
                                lz_Sklep = dbo_zamowienia.lz_Sklep,
                                lz_Dostawa = dbo_zamowienia.lz_Dostawa,
                                lz_eMail = dbo_zamowienia.lz_eMail,
                                lz_Id = dbo_zamowienia.lz_Id,
                                lz_NumerSklepu = dbo_zamowienia.lz_NumerSklepu,
                                lz_Paczkomat = dbo_zamowienia.lz_Paczkomat,
                                lz_Platnosc = dbo_zamowienia.lz_Platnosc,
                                lz_Wyslano = dbo_zamowienia.lz_Wyslano,
                                lz_Zamowienie = dbo_zamowienia.lz_Zamowienie,
                                lz_Zaplacono = dbo_zamowienia.lz_Zaplacono
                            });
                        }
                    }
                    // Wyslij runs the download with the request, the stored rows and an empty ERP
                    // order list. Its result becomes lOrders, which the rest of the method filters
                    // in place and returns.
                    loadReturnParameters.lOrders = zamowienia.Wyslij(orderScope.dane, savedOrders, new global::System.Collections.Generic.List<global::ixraLio.Eksport.Interface.Documents.ERPOrders>());
                    // Entries logged by the library are copied to the caller's event log as
                    // errors, with the stack trace joined on through a separator string when one
                    // is present. Nothing is written when load.evLog is null.
                    if (zamowienia.evLog.Count > 0)
                    {
                        foreach (global::bralaVik.Helpers.New.EventLogHelper eventLogHelper in zamowienia.evLog)
                        {
                            global::System.String entryText = eventLogHelper.ErrMsg;
                            if (!global::System.String.IsNullOrEmpty(eventLogHelper.StackTrace))
                            {
                                entryText = entryText + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-115978642)) ^ 116186266) + eventLogHelper.StackTrace;
                            }
                            if (orderScope.loadScope.load.evLog != null)
                            {
                                orderScope.loadScope.load.evLog.WriteEntry(entryText, global::System.Diagnostics.EventLogEntryType.Error);
                            }
                        }
                        // When ErrMsg is non-empty after logged entries, it is replaced with a
                        // fixed text. If no orders came back, the branch at the end of the method
                        // copies this text to errMsg.
                        if (!global::System.String.IsNullOrEmpty(zamowienia.ErrMsg))
                        {
                            zamowienia.ErrMsg = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-2122305290)) ^ 2121966136);
                        }
                    }
                    // The id search runs only when fewer orders came back than ids were requested.
                    // Each id then has the returned list searched for it. A missing id is logged
                    // as an error and, when the queue file for this shop exists, confirmed on the
                    // queue with 1.
                    if (orderScope.loadScope.load.OneOrderIDs.Count > loadReturnParameters.lOrders.Count)
                    {
                        // The queue file check is made once, before the loop over requested ids,
                        // and not for each id.
                        global::System.Boolean queueFileExists = Form1.CheckFileBWS(orderScope.loadScope.load.IdUstawienia);
                        foreach (global::System.Int32 requestedId in orderScope.loadScope.load.OneOrderIDs)
                        {
                            // MissingOrderScope holds the requested id, and its IsRequestedOrder
                            // filter is applied to each returned dok.
                            s_zam.MissingOrderScope missingScope = new s_zam.MissingOrderScope();
                            missingScope.o = requestedId;
                            if (loadReturnParameters.lOrders.Where(new global::System.Func<global::bralaVik.web.dok, global::System.Boolean>(missingScope.IsRequestedOrder)).FirstOrDefault() == null)
                            {
                                orderScope.loadScope.load.evLog.WriteEntry(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1801947316 ^ -1801643384), missingScope.o), global::System.Diagnostics.EventLogEntryType.Error);
                                if (queueFileExists)
                                {
                                    Form1.ConfirmQueue(missingScope.o.ToString(), 1, orderScope.loadScope.load.IdUstawienia);
                                }
                            }
                        }
                    }
                    // Everything from here to the matching else runs only when at least one order
                    // came back. The else branch only reports ErrMsg.
                    if (loadReturnParameters.lOrders.Count > 0)
                    {
                        // Orders are grouped by the payment name that PaymentNameOfOrder returns.
                        // The groups are joined by name with this shop's stored Payment rows, and
                        // the groups kept by HasNoStoredPayment become new rows through
                        // NewPaymentFromGroup.
                        global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.String, global::bralaVik.web.dok>> paymentGroups = loadReturnParameters.lOrders.GroupBy(new global::System.Func<global::bralaVik.web.dok, global::System.String>(s_zam.LoadFilters.Instance.PaymentNameOfOrder));
                        global::System.Data.Entity.DbSet<wapro2sklep.model.Payment> paymentSet = emow2s.Payments;
                        // paymentGroups is an in-memory sequence, so the stored rows are fetched
                        // once when ToList runs and the join itself happens in memory.
                        global::System.Collections.Generic.List<wapro2sklep.model.Payment> newPayments = paymentGroups.GroupJoin(paymentSet.Where(payment => payment.payment_Setting == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia), s_zam.LoadFilters.Instance.PaymentGroupKey, s_zam.LoadFilters.Instance.StoredPaymentName, s_zam.LoadFilters.Instance.PairPaymentGroup).Where(s_zam.LoadFilters.Instance.HasNoStoredPayment).Select(orderScope.loadScope.NewPaymentFromGroup).ToList();
                        // Deliveries follow the same pattern as payments. Stored rows with a null
                        // delivery_Name are left out of the join inside the query.
                        global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.String, global::bralaVik.web.dok>> deliveryGroups = loadReturnParameters.lOrders.GroupBy(new global::System.Func<global::bralaVik.web.dok, global::System.String>(s_zam.LoadFilters.Instance.DeliveryNameOfOrder));
                        global::System.Data.Entity.DbSet<wapro2sklep.model.Delivery> deliverySet = emow2s.Deliveries;
                        global::System.Collections.Generic.List<wapro2sklep.model.Delivery> newDeliveries = deliveryGroups.GroupJoin(deliverySet.Where(delivery => delivery.delivery_Setting == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia && delivery.delivery_Name != null), s_zam.LoadFilters.Instance.DeliveryGroupKey, s_zam.LoadFilters.Instance.StoredDeliveryName, s_zam.LoadFilters.Instance.PairDeliveryGroup).Where(s_zam.LoadFilters.Instance.HasNoStoredDelivery).Select(orderScope.loadScope.NewDeliveryFromGroup).ToList();
                        // Sources follow the same pattern, joined against this shop's Source rows.
                        // The new rows are built by NewSourceFromGroup, which reads the settings
                        // through the load scope.
                        global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.String, global::bralaVik.web.dok>> sourceGroups = loadReturnParameters.lOrders.GroupBy(new global::System.Func<global::bralaVik.web.dok, global::System.String>(s_zam.LoadFilters.Instance.SourceNameOfOrder));
                        global::System.Data.Entity.DbSet<wapro2sklep.model.Source> sourceSet = emow2s.Sources;
                        global::System.Collections.Generic.List<wapro2sklep.model.Source> newSources = sourceGroups.GroupJoin(sourceSet.Where(source => source.source_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia), s_zam.LoadFilters.Instance.SourceGroupKey, s_zam.LoadFilters.Instance.StoredSourceName, s_zam.LoadFilters.Instance.PairSourceGroup).Where(s_zam.LoadFilters.Instance.HasNoStoredSource).Select(orderScope.loadScope.NewSourceFromGroup).ToList();
                        // Seller logins are grouped by account id and joined against all
                        // LoginAllegros rows, with no shop filter. An account stored for any shop
                        // therefore takes part in the match.
                        global::System.Collections.Generic.List<wapro2sklep.model.LoginAllegro> newLogins = loadReturnParameters.lOrders.GroupBy(new global::System.Func<global::bralaVik.web.dok, global::System.Int64>(s_zam.LoadFilters.Instance.SellerAccountIdOfOrder)).GroupJoin(emow2s.LoginAllegros, s_zam.LoadFilters.Instance.SellerAccountGroupKey, s_zam.LoadFilters.Instance.StoredLoginId, s_zam.LoadFilters.Instance.PairLoginGroup).Where(s_zam.LoadFilters.Instance.HasNoStoredLogin).Select(s_zam.LoadFilters.Instance.NewLoginFromGroup).ToList();
                        // Each BulkInsert runs only for a non-empty list. All four run before the
                        // per-order loop, so the new names are already in the database while
                        // orders are processed.
                        if (newPayments.Count > 0)
                        {
                            emow2s.BulkInsert<wapro2sklep.model.Payment>(newPayments);
                        }
                        if (newDeliveries.Count > 0)
                        {
                            emow2s.BulkInsert<wapro2sklep.model.Delivery>(newDeliveries);
                        }
                        if (newLogins.Count > 0)
                        {
                            emow2s.BulkInsert<wapro2sklep.model.LoginAllegro>(newLogins);
                        }
                        if (newSources.Count > 0)
                        {
                            emow2s.BulkInsert<wapro2sklep.model.Source>(newSources);
                        }
                        // When updating only orders with given statuses is switched on, the names
                        // of those statuses for this shop are joined with a separator into
                        // allowedStatusNames. That text is used only in the log message for orders
                        // rejected by that rule.
                        global::System.Boolean updateOrderOnlyWithStatus = orderScope.loadScope.load.uProdukty.AktualizujZamowieniaTylkoZeStatusem;
                        global::System.String allowedStatusNames = global::System.String.Empty;
                        if (updateOrderOnlyWithStatus && orderScope.loadScope.load.uProdukty.UpdateOrderOnlyWithStatus.Count > 0)
                        {
                            global::System.Data.Entity.DbSet<wapro2sklep.model.statusy> statusSet = emow2s.statusy;
                            global::System.Collections.Generic.List<global::System.String> statusNames = statusSet.Where(status => status.st_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia && orderScope.loadScope.load.uProdukty.UpdateOrderOnlyWithStatus.Contains(status.st_SklepId.Value)).Select(status => status.st_Nazwa).ToList<global::System.String>();
                            if (statusNames != null && statusNames.Count > 0)
                            {
                                allowedStatusNames = global::System.String.Join(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1413484124 ^ 1413832744), statusNames);
                            }
                        }
                        // updateOnlyStatuses and statusAktualizacji are read once here, and the
                        // per-order checks use these local references.
                        global::System.Collections.Generic.List<global::System.Int32> updateOnlyStatuses = orderScope.loadScope.load.uProdukty.UpdateOrderOnlyWithStatus;
                        global::System.Collections.Generic.List<global::System.Int32> statusAktualizacji = orderScope.loadScope.load.uProdukty.StatusAktualizacji;
                        // removedOrders and permanentErrors are filled inside the loop and applied
                        // only after it. Removing an item from lOrders while the foreach walks it
                        // would make List throw InvalidOperationException on the next step.
                        global::System.Collections.Generic.List<global::bralaVik.web.dok> removedOrders = new global::System.Collections.Generic.List<global::bralaVik.web.dok>();
                        global::System.Data.Entity.DbSet<wapro2sklep.model.Source> shopSourceSet = emow2s.Sources;
                        // This shop's sources are loaded into memory once, and each order is
                        // matched against this list.
                        global::System.Collections.Generic.List<wapro2sklep.model.Source> shopSources = shopSourceSet.Where(source => source.source_Sklep == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia).ToList();
                        global::System.Collections.Generic.List<wapro2sklep.model.permanent_error> permanentErrors = new global::System.Collections.Generic.List<wapro2sklep.model.permanent_error>();
                        // removeStatuses holds the StatusRemove entries accepted by
                        // IsSpecificRemoveStatus. In the default update mode, a single match
                        // against the order status turns a status change into a data change.
                        global::System.Collections.Generic.List<global::System.Int32> removeStatuses = orderScope.loadScope.load.uProdukty.StatusRemove.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(s_zam.LoadFilters.Instance.IsSpecificRemoveStatus)).ToList();
                        global::System.Data.Entity.DbSet<wapro2sklep.model.linked_server> linkedServerSet = emow2s.linked_servers;
                        // A non-empty linkedServers list sends new orders to the linked-server
                        // allocation branch. That branch is tested first, so when it applies the
                        // warehouse-order and multi-database branches are not used for the order.
                        global::System.Collections.Generic.List<wapro2sklep.model.linked_server> linkedServers = linkedServerSet.Where(linked_server => linked_server.linked_Setting == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia).ToList<wapro2sklep.model.linked_server>();
                        // Each Reservation entry stores a SKU and a running quantity and lives for
                        // the whole call. A later order is therefore checked against its own
                        // quantity plus what earlier orders in this batch recorded. Example: two
                        // orders each want 2 of one SKU. The first is checked with 2 and records
                        // 2, and the second is checked with 4.
                        global::System.Collections.Generic.List<s_zam.Reservation> reservations = new global::System.Collections.Generic.List<s_zam.Reservation>();
                        global::System.Collections.Generic.List<s_zam.Reservation> linkedReservations = new global::System.Collections.Generic.List<s_zam.Reservation>();
                        // splitOrders collects clones carved off to a linked warehouse. They are
                        // appended to lOrders only after the loop.
                        global::System.Collections.Generic.List<global::bralaVik.web.dok> splitOrders = new global::System.Collections.Generic.List<global::bralaVik.web.dok>();
                        global::System.Data.Entity.DbSet<wapro2sklep.model.magazyny_kolejnosc> warehouseSet = emow2s.magazyny_kolejnosc;
                        // warehouses holds this shop's order-enabled warehouses other than
                        // SubMagazyn, sorted by mag_Order. The fallback search tries them in that
                        // order and stops at the first one that can fill the order.
                        global::System.Linq.IQueryable<wapro2sklep.model.magazyny_kolejnosc> warehouseQuery = warehouseSet.Where(magazyn => magazyn.mag_SklepId == orderScope.loadScope.load.IdUstawienia && magazyn.mag_Orders == true && magazyn.mag_MagazynId != orderScope.loadScope.load.uProdukty.SubMagazyn);
                        global::System.Collections.Generic.List<wapro2sklep.model.magazyny_kolejnosc> warehouses = warehouseQuery.OrderBy(magazyn => magazyn.mag_Order).ToList();
                        global::System.Data.Entity.DbSet<wapro2sklep.model.magazyny_kolejnosc> defaultWarehouseSet = emow2s.magazyny_kolejnosc;
                        // defaultWarehouse is the row for SubMagazyn. Its name labels the order
                        // view when the order names no warehouse.
                        wapro2sklep.model.magazyny_kolejnosc defaultWarehouse = defaultWarehouseSet.Where(magazyn => magazyn.mag_SklepId == orderScope.loadScope.load.IdUstawienia && magazyn.mag_MagazynId == orderScope.loadScope.load.uProdukty.SubMagazyn).FirstOrDefault();
                        // queueEnabled is read once for the whole loop. The queue calls below all
                        // depend on it.
                        global::System.Boolean queueEnabled = Form1.CheckFileBWS(orderScope.loadScope.load.IdUstawienia);
                        // Each order is processed separately. Some continue statements also add
                        // the order to removedOrders and permanentErrors. The others leave it in
                        // lOrders with no row in showOrder.
                        foreach (global::bralaVik.web.dok zamowienie in loadReturnParameters.lOrders)
                        {
                            // OrderItemScope binds the current dok to the shared request. The
                            // source, status-map, warehouse and status filters used for this order
                            // read it through this scope.
                            s_zam.OrderItemScope orderItem = new s_zam.OrderItemScope();
                            orderItem.fetchScope = orderScope;
                            orderItem.zamowienie = zamowienie;
                            s_zam.SourceScope sourceScope = new s_zam.SourceScope();
                            global::System.Boolean isCompleted = false;
                            // ordersLogMsg is the order identifier that getOrderID picks for this
                            // web-service type from the GUID, id and number. It is the key passed
                            // to every queue call for this order.
                            global::System.String ordersLogMsg = getOrderID(new s_zam.WhatNumber
                            {
                                GUID = orderItem.zamowienie.GUID,
                                OrderId = orderItem.zamowienie.Id,
                                OrderNumber = orderItem.zamowienie.Numer,
                                Webserwis = orderItem.fetchScope.loadScope.load.uWebserwis.typWebserwisu
                            });
                            // MarketPlace is taken from the load parameters and is 0 when unset.
                            // The view row below repeats this value.
                            orderItem.zamowienie.MarketPlace = orderItem.fetchScope.loadScope.load.MarketPlace.GetValueOrDefault();
                            // A reprocessed order goes on only when its current status exists for
                            // this shop with st_AllowReprocess set. Otherwise it is logged as a
                            // business issue and skipped without being added to removedOrders.
                            if (orderItem.fetchScope.loadScope.load.ReprocessOrderIDs != null && orderItem.fetchScope.loadScope.load.ReprocessOrderIDs.Contains(orderItem.zamowienie.Id))
                            {
                                global::System.Data.Entity.DbSet<wapro2sklep.model.statusy> reprocessStatusSet = emow2s.statusy;
                                global::wapro2sklep.model.statusy reprocessStatus = reprocessStatusSet.FirstOrDefault(status => status.st_Sklep == (global::System.Int32?)orderItem.fetchScope.loadScope.load.IdUstawienia && status.st_SklepId == (global::System.Int32?)orderItem.zamowienie.Status);
                                if (reprocessStatus == null || !reprocessStatus.st_AllowReprocess)
                                {
                                    orderItem.fetchScope.loadScope.load.evLog.WriteEntry(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1682037738 ^ -1682224536), orderItem.zamowienie.Id, orderItem.zamowienie.Status), global::bralaVik.Helpers.New.EventType.BussinesIssue);
                                    continue;
                                }
                            }
                            // With PaidOrdersOnly set, an order whose paid amount differs from its
                            // total is logged and skipped. Example: a total of 100.00 with 99.99
                            // paid is skipped. A null paid amount is also skipped, because the
                            // lifted comparison with the total is false.
                            if (!(orderItem.zamowienie.Dok_Zaplacono == (global::System.Decimal?)orderItem.zamowienie.Suma) && orderItem.fetchScope.loadScope.load.uProdukty.PaidOrdersOnly)
                            {
                                orderItem.fetchScope.loadScope.load.evLog.WriteEntry(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(174014495 + -504696413) ^ -330342712), orderItem.zamowienie.Id), global::System.Diagnostics.EventLogEntryType.Error);
                                continue;
                            }
                            // The hash is taken before the suffix, delivery-line and allocation
                            // changes below. It is compared with the stored lz_Hash to detect
                            // changed data and is stored in the view row.
                            global::System.String orderHash = orderItem.zamowienie.CalculateMD5Hash();
                            sourceScope.checkSource = null;
                            // The source is matched by id when ZrodloDokumentuId differs from
                            // String.Empty and by name otherwise. A null ZrodloDokumentuId does
                            // not equal String.Empty, so it also takes the id path.
                            if (orderItem.zamowienie.ZrodloDokumentuId != global::System.String.Empty)
                            {
                                sourceScope.checkSource = shopSources.Where(new global::System.Func<global::wapro2sklep.model.Source, global::System.Boolean>(orderItem.IsSourceOfOrderById)).FirstOrDefault<global::wapro2sklep.model.Source>();
                            }
                            else
                            {
                                sourceScope.checkSource = shopSources.Where(new global::System.Func<global::wapro2sklep.model.Source, global::System.Boolean>(orderItem.IsSourceOfOrderByName)).FirstOrDefault<global::wapro2sklep.model.Source>();
                            }
                            // Exclusion starts from the stored source_Exclude flag. A non-empty
                            // CurrentSources list overrides that flag: the order is excluded
                            // exactly when no name in the list passes IsStoredSourceName. An order
                            // whose source matches no stored row is never excluded here.
                            global::System.Boolean sourceExcluded = (sourceScope.checkSource != null) ? sourceScope.checkSource.source_Exclude : false;
                            if (sourceScope.checkSource != null && orderItem.fetchScope.loadScope.load.CurrentSources.Count > 0)
                            {
                                if (orderItem.fetchScope.loadScope.load.CurrentSources.Where(new global::System.Func<global::System.String, global::System.Boolean>(sourceScope.IsStoredSourceName)).Count() == 0)
                                {
                                    sourceExcluded = true;
                                }
                                else
                                {
                                    sourceExcluded = false;
                                }
                            }
                            global::System.String message = global::System.String.Empty;
                            // An excluded order is logged, queued for removal and recorded as a
                            // permanent error with repeat 1 before the loop moves on.
                            if (sourceScope.checkSource != null && sourceExcluded != false)
                            {
                                message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(506594583 << 1 ^ 1013015964), orderItem.zamowienie.Id, orderItem.zamowienie.Numer);
                                orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::System.Diagnostics.EventLogEntryType.Error);
                                removedOrders.Add(orderItem.zamowienie);
                                permanentErrors.Add(new global::wapro2sklep.model.permanent_error
                                {
                                    pe_Date = global::System.DateTime.Now,
                                    pe_Document = orderItem.zamowienie.Id.ToString(),
                                    pe_Repeat = 1,
                                    pe_Sklep = orderItem.fetchScope.loadScope.load.IdUstawienia,
                                    pe_Type = wapro2sklep.model.TypeError.Orders,
                                    pe_Msg = message
                                });
                                continue;
                            }
                            // When the matched source has a suffix, a number that splits on '/'
                            // into exactly two parts is rebuilt from its first part and the
                            // suffix. Any other shape gets the suffix through a second format, but
                            // only under AlwaysOrderId. Example: with two parts, only the part
                            // before '/' is kept next to the suffix, while a number with no '/'
                            // changes only under AlwaysOrderId.
                            if (sourceScope.checkSource != null && !global::System.String.IsNullOrEmpty(sourceScope.checkSource.source_Suffix))
                            {
                                global::System.String[] numberParts = orderItem.zamowienie.Numer.Split(new global::System.Char[] { '/' });
                                if (numberParts.Length == 2)
                                {
                                    orderItem.zamowienie.Numer = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-65518528 ^ -65494954), numberParts[0], sourceScope.checkSource.source_Suffix);
                                }
                                else if (orderItem.fetchScope.loadScope.load.uProdukty.AlwaysOrderId)
                                {
                                    orderItem.zamowienie.Numer = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-387688264 << 2 ^ -1550743818), orderItem.zamowienie.Numer, sourceScope.checkSource.source_Suffix);
                                }
                            }
                            global::System.Data.Entity.DbSet<wapro2sklep.model.zamowienia> savedOrderSet = emow2s.zamowienia;
                            // The newest local row for this shop order, the one with the highest
                            // lz_Id, decides whether the order counts as new. A stored VIES
                            // identifier is carried onto the order, and a true lz_Zrealizowano
                            // marks it completed.
                            global::wapro2sklep.model.zamowienia savedOrder = savedOrderSet.Where(order => order.lz_Sklep == (global::System.Int32?)orderItem.fetchScope.loadScope.load.IdUstawienia && order.lz_IdSklepu == orderItem.zamowienie.Id).OrderByDescending(order => order.lz_Id).FirstOrDefault<global::wapro2sklep.model.zamowienia>();
                            if (savedOrder != null)
                            {
                                if (!global::System.String.IsNullOrEmpty(savedOrder.lz_ViesIdentifier))
                                {
                                    orderItem.zamowienie.VIESIdentifier = savedOrder.lz_ViesIdentifier;
                                }
                                if (savedOrder.lz_Zrealizowano.HasValue)
                                {
                                    if (savedOrder.lz_Zrealizowano.Value)
                                    {
                                        isCompleted = true;
                                    }
                                }
                            }
                            else if (orderItem.zamowienie.Status != 0 && orderItem.fetchScope.loadScope.load.uProdukty.StatusRemove.Contains(orderItem.zamowienie.Status))
                            {
                                // This runs only for an order with no local row whose non-zero
                                // status is listed in StatusRemove. It is confirmed on the queue
                                // when the queue is on, logged as information with the remove
                                // list, and skipped without being added to removedOrders.
                                if (queueEnabled)
                                {
                                    Form1.ConfirmQueue(ordersLogMsg, 1, orderItem.fetchScope.loadScope.load.IdUstawienia);
                                }
                                orderItem.fetchScope.loadScope.load.evLog.WriteEntry(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-755038447 ^ -755337415), new global::System.Object[]
                                {
                                    orderItem.zamowienie.Id,
                                    orderItem.zamowienie.Status,
                                    global::System.String.Join<global::System.Int32>(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1722187568 ^ 1722181872), orderItem.fetchScope.loadScope.load.uProdukty.StatusRemove),
                                    orderItem.zamowienie.Numer
                                }), global::System.Diagnostics.EventLogEntryType.Information);
                                continue;
                            }
                            // With WithOutDeliveryCost set, the first line accepted by
                            // IsServiceLine is removed from Linie. Only that one line is removed,
                            // even when several lines match.
                            if (orderItem.fetchScope.loadScope.load.uProdukty.WithOutDeliveryCost)
                            {
                                global::bralaVik.web.dok_line deliveryLine = orderItem.zamowienie.Linie.Cast<global::bralaVik.web.dok_line>().Where(new global::System.Func<global::bralaVik.web.dok_line, global::System.Boolean>(s_zam.LoadFilters.Instance.IsServiceLine)).FirstOrDefault<global::bralaVik.web.dok_line>();
                                if (deliveryLine != null)
                                {
                                    orderItem.zamowienie.Linie.Remove(deliveryLine);
                                }
                            }
                            // splitOrder stays null unless the linked-server branch moves part of
                            // this order to another database.
                            global::bralaVik.web.dok splitOrder = null;
                            // One of three allocation branches runs. The linked-server branch
                            // applies to new orders when linked servers exist. Otherwise the
                            // warehouse-order check applies when CheckQtyInWarehouse is set.
                            // Otherwise multi-database stock notes are added for new orders.
                            if (savedOrder == null && linkedServers.Count() > 0)
                            {
                                // Each line is looked up by symbol in SubMagazyn, and by EAN when
                                // EAN search is on. A found line gets its ERP_ID and a check item
                                // whose quantity includes earlier reservations in this batch. A
                                // line that is not found is left out of the check but is still
                                // recorded in reservations.
                                global::System.Data.SqlClient.SqlConnection erpConnection = Form1.GetConnERP();
                                global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar> checkItems = new global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                global::System.Collections.Generic.List<global::bralaVik.web.dok_line> orderLines = orderItem.zamowienie.Linie.Cast<global::bralaVik.web.dok_line>().ToList<global::bralaVik.web.dok_line>();
                                foreach (global::bralaVik.web.dok_line orderLine in orderLines)
                                {
                                    // LineScope holds the current line so that IsReservationOfLine
                                    // and IsReservationOfLineToRecord can compare reservations
                                    // with it.
                                    s_zam.LineScope lineScope = new s_zam.LineScope();
                                    lineScope.l = orderLine;
                                    s_zam.Reservation reserved = null;
                                    global::System.Int32 productId = global::erp_api.wapro.sys.znajdzTowar(orderItem.fetchScope.loadScope.load.uProdukty.SklepSymbolProduktu, lineScope.l.Symbol, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, erpConnection, null, false);
                                    if (productId == 0 && orderItem.fetchScope.dane.SzukajPoEAN)
                                    {
                                        productId = global::erp_api.wapro.sys.znajdzTowarEAN(lineScope.l.EAN, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, erpConnection, null);
                                    }
                                    if (productId > 0)
                                    {
                                        global::System.Decimal quantity = lineScope.l.Ilosc;
                                        reserved = reservations.Where(new global::System.Func<s_zam.Reservation, global::System.Boolean>(lineScope.IsReservationOfLine)).FirstOrDefault<s_zam.Reservation>();
                                        if (reserved != null)
                                        {
                                            quantity += reserved.Qty;
                                        }
                                        checkItems.Add(new global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar
                                        {
                                            Qty = quantity,
                                            Towar = productId,
                                            SKU = lineScope.l.Symbol,
                                            EAN = lineScope.l.EAN
                                        });
                                        lineScope.l.ERP_ID = new global::System.Nullable<global::System.Int32>(productId);
                                    }
                                    reserved = reservations.Where(new global::System.Func<s_zam.Reservation, global::System.Boolean>(lineScope.IsReservationOfLineToRecord)).FirstOrDefault<s_zam.Reservation>();
                                    if (reserved != null)
                                    {
                                        reserved.Qty += lineScope.l.Ilosc;
                                    }
                                    else
                                    {
                                        reservations.Add(new s_zam.Reservation
                                        {
                                            Qty = lineScope.l.Ilosc,
                                            SKU = lineScope.l.Symbol
                                        });
                                    }
                                }
                                erpConnection.Close();
                                // KompletacjaZamowienia checks the collected items against
                                // SubMagazyn with the configured reservation type. When Complete
                                // is false, each entry of its WarehouseReceipt is looked up on
                                // every linked server in turn.
                                global::lormeVan.Set.Zamowienia.WFMAG.CompleteOrder completeOrder = global::lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(0, orderItem.fetchScope.loadScope.load.uProdukty.ReservationType, false, false, 0, string.Empty, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, checkItems, erpConnection, null, null);
                                if (!completeOrder.Complete)
                                {
                                    global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar> linkedCheckItems = new global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                    foreach (global::wapro2sklep.model.linked_server linkedServer in linkedServers)
                                    {
                                        // LinkedServerScope holds the current server row, which
                                        // the warehouse query lambda below reads for its host
                                        // name.
                                        s_zam.LinkedServerScope serverScope = new s_zam.LinkedServerScope();
                                        serverScope.s = linkedServer;
                                        // The connection string is built from the stored database
                                        // name and host and the user and password decoded by
                                        // CryptoDES.Decrypt, with 10 as the last argument.
                                        global::System.String linkedConnectionString = BuildConnectionString(serverScope.s.linked_DBName, global::bralaVik.Cryptography.CryptoDES.Decrypt(serverScope.s.linked_User, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-633624428 ^ -633624590)), global::bralaVik.Cryptography.CryptoDES.Decrypt(serverScope.s.linked_Pwd, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1130210026)) ^ 1130212748)), serverScope.s.linked_Host, 10);
                                        global::System.Data.SqlClient.SqlConnection linkedConnection = new global::System.Data.SqlClient.SqlConnection(linkedConnectionString);
                                        // SqlConnection.Open throws when the server cannot be
                                        // reached. The per-order try does not cover this branch,
                                        // so the exception reaches the outer catch and ends the
                                        // whole call.
                                        linkedConnection.Open();
                                        if (linkedConnection.State == global::System.Data.ConnectionState.Open)
                                        {
                                            global::System.Data.Entity.DbSet<wapro2sklep.model.magazyny_kolejnosc> linkedWarehouseSet = emow2s.magazyny_kolejnosc;
                                            // The linked warehouse is the first order-enabled
                                            // warehouse whose name contains the server host,
                                            // searched across all shops.
                                            global::wapro2sklep.model.magazyny_kolejnosc linkedWarehouse = linkedWarehouseSet.Where(magazyn => magazyn.mag_Orders == true && magazyn.mag_NazwaMagazynu.Contains(serverScope.s.linked_Host)).FirstOrDefault<global::wapro2sklep.model.magazyny_kolejnosc>();
                                            if (linkedWarehouse != null)
                                            {
                                                // The database number from GetNumber, for the host
                                                // and database name in the looked-up format, is
                                                // multiplied by 100000. The stored warehouse id is
                                                // divided by that factor to give the id used on the
                                                // linked database.
                                                global::System.Int32 databaseFactor = s_mag.GetNumber(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-2104945029)) ^ 2104826805), serverScope.s.linked_Host.ToUpper(), serverScope.s.linked_DBName)) * 100000;
                                                global::System.Int32 linkedWarehouseId = linkedWarehouse.mag_MagazynId / databaseFactor;
                                                // Each receipt entry is looked up on the linked
                                                // database by SKU. When that fails, the EAN of the
                                                // matching local check item is tried. The quantity
                                                // is that of the first receipt entry accepted by
                                                // IsReceiptLineOfLine, plus earlier linked
                                                // reservations. A product that is not found keeps id
                                                // 0 and is still added to the check list.
                                                foreach (global::lormeVan.Set.Zamowienia.DropShippingOrder receipt in completeOrder.WarehouseReceipt)
                                                {
                                                    // LinkedLineScope holds the current receipt entry
                                                    // for the check-item, receipt and linked-reservation
                                                    // filters.
                                                    s_zam.LinkedLineScope receiptScope = new s_zam.LinkedLineScope();
                                                    receiptScope.l2 = receipt;
                                                    s_zam.Reservation linkedReserved = null;
                                                    global::System.Int32 linkedProductId = global::erp_api.wapro.sys.znajdzTowar(orderItem.fetchScope.loadScope.load.uProdukty.SklepSymbolProduktu, receiptScope.l2.SKU, linkedWarehouseId, linkedConnection, null, false);
                                                    global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar checkItem = checkItems.Where(new global::System.Func<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar, global::System.Boolean>(receiptScope.IsCheckItemOfLine)).FirstOrDefault<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                                    global::System.String ean = global::System.String.Empty;
                                                    if (linkedProductId == 0 && checkItem != null && orderItem.fetchScope.dane.SzukajPoEAN)
                                                    {
                                                        ean = checkItem.EAN;
                                                        linkedProductId = global::erp_api.wapro.sys.znajdzTowarEAN(checkItem.EAN, linkedWarehouseId, linkedConnection, null);
                                                    }
                                                    global::System.Decimal linkedQuantity = completeOrder.WarehouseReceipt.Where(new global::System.Func<global::lormeVan.Set.Zamowienia.DropShippingOrder, global::System.Boolean>(receiptScope.IsReceiptLineOfLine)).FirstOrDefault<global::lormeVan.Set.Zamowienia.DropShippingOrder>().Qty;
                                                    linkedReserved = linkedReservations.Where(new global::System.Func<s_zam.Reservation, global::System.Boolean>(receiptScope.IsLinkedReservationOfLine)).FirstOrDefault<s_zam.Reservation>();
                                                    if (linkedReserved != null)
                                                    {
                                                        linkedQuantity += linkedReserved.Qty;
                                                    }
                                                    linkedCheckItems.Add(new global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar
                                                    {
                                                        Qty = linkedQuantity,
                                                        Towar = linkedProductId,
                                                        SKU = receiptScope.l2.SKU,
                                                        EAN = ean
                                                    });
                                                    // The linked reservation for this entry grows by its
                                                    // quantity, or a new entry is recorded. Later orders
                                                    // on any linked server then see it.
                                                    linkedReserved = linkedReservations.Where(new global::System.Func<s_zam.Reservation, global::System.Boolean>(receiptScope.IsLinkedReservationOfLineToRecord)).FirstOrDefault<s_zam.Reservation>();
                                                    if (linkedReserved != null)
                                                    {
                                                        linkedReserved.Qty += receiptScope.l2.Qty;
                                                    }
                                                    else
                                                    {
                                                        linkedReservations.Add(new s_zam.Reservation
                                                        {
                                                            Qty = receiptScope.l2.Qty,
                                                            SKU = receiptScope.l2.SKU
                                                        });
                                                    }
                                                }
                                                // When the linked database can fill the items and
                                                // every order line has a receipt entry, the whole
                                                // order moves to the linked warehouse through its
                                                // warehouse and connection fields. When fewer
                                                // entries than lines exist, the order is split in
                                                // two.
                                                if (global::lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(0, orderItem.fetchScope.loadScope.load.uProdukty.ReservationType, false, false, 0, string.Empty, linkedWarehouseId, linkedCheckItems, linkedConnection, null, null).Complete)
                                                {
                                                    if (completeOrder.WarehouseReceipt.Count == orderLines.Count)
                                                    {
                                                        orderItem.zamowienie.Dok_Magazyn = linkedWarehouseId.ToString();
                                                        orderItem.zamowienie.ConnString = linkedConnectionString;
                                                        // DBUser and DBPwd take the stored values unchanged,
                                                        // while ConnString already holds the decoded ones.
                                                        orderItem.zamowienie.DBUser = serverScope.s.linked_User;
                                                        orderItem.zamowienie.DBPwd = serverScope.s.linked_Pwd;
                                                        orderItem.zamowienie.DBName = serverScope.s.linked_DBName;
                                                        orderItem.zamowienie.DBHost = serverScope.s.linked_Host;
                                                    }
                                                    else
                                                    {
                                                        // The split is a clone whose id is negated. Example:
                                                        // 1500 becomes -1500. It keeps only the lines that
                                                        // have a receipt entry, each set to the receipt
                                                        // quantity, and its totals are rebuilt from those
                                                        // lines.
                                                        splitOrder = global::bralaVik.web.dok.Clone<global::bralaVik.web.dok>(orderItem.zamowienie);
                                                        splitOrder.Id = -1L * splitOrder.Id;
                                                        splitOrder.Dok_Magazyn = linkedWarehouseId.ToString();
                                                        splitOrder.ConnString = linkedConnectionString;
                                                        splitOrder.DBUser = serverScope.s.linked_User;
                                                        splitOrder.DBPwd = serverScope.s.linked_Pwd;
                                                        splitOrder.DBName = serverScope.s.linked_DBName;
                                                        splitOrder.DBHost = serverScope.s.linked_Host;
                                                        global::System.Collections.Generic.List<global::bralaVik.web.dok_line> splitLines = splitOrder.Linie.Cast<global::bralaVik.web.dok_line>().ToList<global::bralaVik.web.dok_line>();
                                                        global::System.Collections.Generic.List<global::bralaVik.web.dok_line> linesToRemove = new global::System.Collections.Generic.List<global::bralaVik.web.dok_line>();
                                                        // The net and gross sums start at zero for the split
                                                        // and are reset again before the remainder is
                                                        // totalled.
                                                        global::System.Decimal netTotal = default(global::System.Decimal);
                                                        global::System.Decimal grossTotal = default(global::System.Decimal);
                                                        foreach (global::bralaVik.web.dok_line splitLine in splitLines)
                                                        {
                                                            s_zam.SplitLineScope splitLineScope = new s_zam.SplitLineScope();
                                                            splitLineScope.nline = splitLine;
                                                            global::lormeVan.Set.Zamowienia.DropShippingOrder dropShippingOrder = completeOrder.WarehouseReceipt.Where(new global::System.Func<global::lormeVan.Set.Zamowienia.DropShippingOrder, global::System.Boolean>(splitLineScope.IsReceiptLineOfSplitLine)).FirstOrDefault<global::lormeVan.Set.Zamowienia.DropShippingOrder>();
                                                            if (dropShippingOrder == null)
                                                            {
                                                                linesToRemove.Add(splitLineScope.nline);
                                                            }
                                                            else
                                                            {
                                                                // Each line is rounded to 2 decimals before it is
                                                                // added, so a total is the sum of rounded line
                                                                // values. Math.Round on decimal rounds halves to
                                                                // even by default. Example: a line value of 0.125
                                                                // adds 0.12.
                                                                netTotal += global::System.Math.Round(splitLineScope.nline.CenaNetto * dropShippingOrder.Qty, 2);
                                                                grossTotal += global::System.Math.Round(splitLineScope.nline.CenaBrutto * dropShippingOrder.Qty, 2);
                                                                splitLineScope.nline.Ilosc = dropShippingOrder.Qty;
                                                            }
                                                        }
                                                        // SumaNetto and SumaVat are stored as strings
                                                        // through decimal.ToString, which uses the current
                                                        // culture's decimal separator. VAT is gross minus
                                                        // net.
                                                        splitOrder.SumaNetto = netTotal.ToString();
                                                        splitOrder.Suma = grossTotal;
                                                        splitOrder.SumaVat = (grossTotal - netTotal).ToString();
                                                        // Lines without a receipt entry are removed after
                                                        // the loop over the copied list.
                                                        if (linesToRemove.Count > 0)
                                                        {
                                                            foreach (global::bralaVik.web.dok_line lineToRemove in linesToRemove)
                                                            {
                                                                splitOrder.Linie.Remove(lineToRemove);
                                                            }
                                                        }
                                                        splitOrders.Add(splitOrder);
                                                        // The removal list and both totals are reset before
                                                        // the same order's remainder is rebuilt.
                                                        linesToRemove = new global::System.Collections.Generic.List<global::bralaVik.web.dok_line>();
                                                        netTotal = default(global::System.Decimal);
                                                        grossTotal = default(global::System.Decimal);
                                                        // The remainder walks the original order's lines. A
                                                        // line fully covered by the receipt is removed, and
                                                        // a partly covered line keeps the difference. Totals
                                                        // are rebuilt from what stays. Example: 3 ordered at
                                                        // 10.00 gross with 2 on the receipt leaves 1, adding
                                                        // 10.00. 2 ordered with 2 on the receipt removes the
                                                        // line.
                                                        foreach (global::bralaVik.web.dok_line remainingLine in orderLines)
                                                        {
                                                            // RestLineScope holds the original line for
                                                            // IsReceiptLineOfRestLine.
                                                            s_zam.RestLineScope restLineScope = new s_zam.RestLineScope();
                                                            restLineScope.nline = remainingLine;
                                                            global::lormeVan.Set.Zamowienia.DropShippingOrder movedPart = completeOrder.WarehouseReceipt.Where(new global::System.Func<global::lormeVan.Set.Zamowienia.DropShippingOrder, global::System.Boolean>(restLineScope.IsReceiptLineOfRestLine)).FirstOrDefault<global::lormeVan.Set.Zamowienia.DropShippingOrder>();
                                                            if (movedPart != null)
                                                            {
                                                                if (restLineScope.nline.Ilosc == movedPart.Qty)
                                                                {
                                                                    linesToRemove.Add(restLineScope.nline);
                                                                }
                                                                else
                                                                {
                                                                    restLineScope.nline.Ilosc -= movedPart.Qty;
                                                                    netTotal += global::System.Math.Round(restLineScope.nline.CenaNetto * restLineScope.nline.Ilosc, 2);
                                                                    grossTotal += global::System.Math.Round(restLineScope.nline.CenaBrutto * restLineScope.nline.Ilosc, 2);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                netTotal += global::System.Math.Round(restLineScope.nline.CenaNetto * restLineScope.nline.Ilosc, 2);
                                                                grossTotal += global::System.Math.Round(restLineScope.nline.CenaBrutto * restLineScope.nline.Ilosc, 2);
                                                            }
                                                        }
                                                        // The original order's totals are replaced by those
                                                        // of its remaining lines, using the same per-line
                                                        // rounding and string formatting as the split.
                                                        orderItem.zamowienie.SumaNetto = netTotal.ToString();
                                                        orderItem.zamowienie.Suma = grossTotal;
                                                        orderItem.zamowienie.SumaVat = (grossTotal - netTotal).ToString();
                                                        if (linesToRemove.Count > 0)
                                                        {
                                                            foreach (global::bralaVik.web.dok_line lineToRemove in linesToRemove)
                                                            {
                                                                orderItem.zamowienie.Linie.Remove(lineToRemove);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Each linked connection is disposed after its server has
                                        // been handled, before the next server is opened.
                                        linkedConnection.Dispose();
                                    }
                                }
                            }
                            else if (orderItem.fetchScope.loadScope.load.uProdukty.CheckQtyInWarehouse && warehouses.Count > 0)
                            {
                                // For an order that is already stored, its warehouse comes from a
                                // query on the stored ERP document. For a new order, SubMagazyn is
                                // tried first and then the ordered warehouse list.
                                global::System.Data.SqlClient.SqlConnection warehouseConnection = Form1.GetConnERP();
                                if (savedOrder != null)
                                {
                                    // The query runs on the emow2s context, with the ERP database
                                    // name put into the looked-up format and lz_Zamowienie as its
                                    // parameter. The first id returned becomes Dok_Magazyn, and an
                                    // empty result leaves Dok_Magazyn as it was.
                                    global::System.Collections.Generic.List<global::System.Int32> documentWarehouses = emow2s.Database.SqlQuery<global::System.Int32>(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1078201816 ^ 1078033617), warehouseConnection.Database), new global::System.Object[]
                                    {
                                        savedOrder.lz_Zamowienie
                                    }).ToList<global::System.Int32>();
                                    if (documentWarehouses != null && documentWarehouses.Count > 0)
                                    {
                                        orderItem.zamowienie.Dok_Magazyn = documentWarehouses.FirstOrDefault<global::System.Int32>().ToString();
                                    }
                                }
                                else
                                {
                                    global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar> mainCheckItems = new global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                    global::System.Collections.Generic.List<global::bralaVik.web.dok_line> warehouseLines = orderItem.zamowienie.Linie.Cast<global::bralaVik.web.dok_line>().ToList<global::bralaVik.web.dok_line>();
                                    // allFound becomes false at the first line with no product and
                                    // stops the scan. The ordered warehouses are then tried
                                    // whether the shortfall comes from stock or from a missing
                                    // product.
                                    global::System.Boolean allFound = true;
                                    foreach (global::bralaVik.web.dok_line warehouseLine in warehouseLines)
                                    {
                                        global::System.Int32 productId = global::erp_api.wapro.sys.znajdzTowar(orderItem.fetchScope.loadScope.load.uProdukty.SklepSymbolProduktu, warehouseLine.Symbol, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, warehouseConnection, null, false);
                                        if (productId == 0 && orderItem.fetchScope.dane.SzukajPoEAN)
                                        {
                                            productId = global::erp_api.wapro.sys.znajdzTowarEAN(warehouseLine.EAN, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, warehouseConnection, null);
                                        }
                                        if (productId > 0)
                                        {
                                            global::System.Decimal quantity = warehouseLine.Ilosc;
                                            mainCheckItems.Add(new global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar
                                            {
                                                Qty = quantity,
                                                Towar = productId,
                                                SKU = warehouseLine.Symbol,
                                                EAN = warehouseLine.EAN
                                            });
                                            warehouseLine.ERP_ID = new global::System.Nullable<global::System.Int32>(productId);
                                        }
                                        else
                                        {
                                            allFound = false;
                                            break;
                                        }
                                    }
                                    // KompletacjaZamowienia is called before !allFound is tested,
                                    // so the stock check still runs on the partial list when a
                                    // product is missing.
                                    if (!global::lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(0, orderItem.fetchScope.loadScope.load.uProdukty.ReservationType, false, false, 0, string.Empty, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, mainCheckItems, warehouseConnection, null, null).Complete || !allFound)
                                    {
                                        // Each warehouse gets a fresh item list. The first
                                        // warehouse in which every line is found and the check
                                        // completes is written to Dok_Magazyn. When none
                                        // qualifies, Dok_Magazyn keeps its value.
                                        foreach (global::wapro2sklep.model.magazyny_kolejnosc warehouse in warehouses)
                                        {
                                            global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar> warehouseCheckItems = new global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                            global::System.Boolean allFoundInWarehouse = true;
                                            foreach (global::bralaVik.web.dok_line warehouseLine in warehouseLines)
                                            {
                                                global::System.Int32 productId = global::erp_api.wapro.sys.znajdzTowar(orderItem.fetchScope.loadScope.load.uProdukty.SklepSymbolProduktu, warehouseLine.Symbol, warehouse.mag_MagazynId, warehouseConnection, null, false);
                                                if (productId == 0 && orderItem.fetchScope.dane.SzukajPoEAN)
                                                {
                                                    productId = global::erp_api.wapro.sys.znajdzTowarEAN(warehouseLine.EAN, warehouse.mag_MagazynId, warehouseConnection, null);
                                                }
                                                if (productId > 0)
                                                {
                                                    global::System.Decimal quantity = warehouseLine.Ilosc;
                                                    warehouseCheckItems.Add(new global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar
                                                    {
                                                        Qty = quantity,
                                                        Towar = productId,
                                                        SKU = warehouseLine.Symbol,
                                                        EAN = warehouseLine.EAN
                                                    });
                                                }
                                                else
                                                {
                                                    allFoundInWarehouse = false;
                                                    break;
                                                }
                                            }
                                            if (global::lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(0, orderItem.fetchScope.loadScope.load.uProdukty.ReservationType, false, false, 0, string.Empty, warehouse.mag_MagazynId, warehouseCheckItems, warehouseConnection, null, null).Complete && allFoundInWarehouse)
                                            {
                                                orderItem.zamowienie.Dok_Magazyn = warehouse.mag_MagazynId.ToString();
                                                break;
                                            }
                                        }
                                    }
                                }
                                // The ERP connection opened for this branch is closed after either
                                // path, stored order or new order.
                                warehouseConnection.Close();
                            }
                            else if (orderItem.fetchScope.loadScope.load.uProdukty.WieleBazStanUwagi && orderItem.fetchScope.loadScope.load.uProdukty.CzyStanWieleBaz && savedOrder == null)
                            {
                                // This branch covers new orders when both WieleBazStanUwagi and
                                // CzyStanWieleBaz are set. It only appends notes to Uwaga. Any
                                // exception is logged for this order and does not stop the loop.
                                try
                                {
                                    global::System.Data.SqlClient.SqlConnection mainConnection = Form1.GetConnERP();
                                    global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar> mainCheckItems = new global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                    global::System.Collections.Generic.List<global::bralaVik.web.dok_line> stockLines = orderItem.zamowienie.Linie.Cast<global::bralaVik.web.dok_line>().ToList<global::bralaVik.web.dok_line>();
                                    global::System.Boolean allFound = true;
                                    foreach (global::bralaVik.web.dok_line stockLine in stockLines)
                                    {
                                        global::System.Int32 productId = global::erp_api.wapro.sys.znajdzTowar(orderItem.fetchScope.loadScope.load.uProdukty.SklepSymbolProduktu, stockLine.Symbol, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, mainConnection, null, false);
                                        if (productId == 0 && orderItem.fetchScope.dane.SzukajPoEAN)
                                        {
                                            productId = global::erp_api.wapro.sys.znajdzTowarEAN(stockLine.EAN, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, mainConnection, null);
                                        }
                                        if (productId > 0)
                                        {
                                            global::System.Decimal quantity = stockLine.Ilosc;
                                            mainCheckItems.Add(new global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar
                                            {
                                                Qty = quantity,
                                                Towar = productId,
                                                SKU = stockLine.Symbol,
                                                EAN = stockLine.EAN
                                            });
                                            // ERP_ID is set on each found line, as in the other
                                            // branches, before the main warehouse check.
                                            stockLine.ERP_ID = new global::System.Nullable<global::System.Int32>(productId);
                                        }
                                        else
                                        {
                                            allFound = false;
                                            break;
                                        }
                                    }
                                    // mainCheck is kept because its WarehouseReceipt entries are
                                    // written into the notes when the main warehouse cannot fill
                                    // the order.
                                    global::lormeVan.Set.Zamowienia.WFMAG.CompleteOrder mainCheck = global::lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(0, orderItem.fetchScope.loadScope.load.uProdukty.ReservationType, false, false, 0, string.Empty, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, mainCheckItems, mainConnection, null, null);
                                    if (!mainCheck.Complete || !allFound)
                                    {
                                        // All warehouses of this setting come from
                                        // w_produkty.GetMagazyny. The main warehouse name is cut
                                        // before the first '[' and trimmed. Example: a name such
                                        // as "Main [1]" becomes "Main".
                                        global::System.Collections.Generic.List<wapro2sklep.model.magazyny_kolejnosc> allWarehouses = wapro2sklep.Formatki.Wapro.w_produkty.GetMagazyny(orderItem.fetchScope.loadScope.load.IdUstawienia);
                                        global::System.String mainWarehouseName = global::System.String.Empty;
                                        global::wapro2sklep.model.magazyny_kolejnosc mainWarehouse = allWarehouses.Where(new global::System.Func<global::wapro2sklep.model.magazyny_kolejnosc, global::System.Boolean>(orderItem.fetchScope.loadScope.IsDefaultSubWarehouse)).FirstOrDefault<global::wapro2sklep.model.magazyny_kolejnosc>();
                                        if (mainWarehouse != null)
                                        {
                                            mainWarehouseName = mainWarehouse.mag_NazwaMagazynu;
                                            global::System.Int32 bracketIndex = mainWarehouseName.IndexOf('[');
                                            if (bracketIndex >= 0)
                                            {
                                                mainWarehouseName = mainWarehouseName.Substring(0, bracketIndex);
                                            }
                                            mainWarehouseName = mainWarehouseName.Trim();
                                        }
                                        // One note line is added for each receipt entry, starting
                                        // on a new line and giving the main warehouse name, SKU,
                                        // quantity and unit through the looked-up format.
                                        foreach (global::lormeVan.Set.Zamowienia.DropShippingOrder missingPart in mainCheck.WarehouseReceipt)
                                        {
                                            orderItem.zamowienie.Uwaga += global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1534972487 ^ -1534632943), new global::System.Object[]
                                            {
                                                global::System.Environment.NewLine,
                                                mainWarehouseName,
                                                missingPart.SKU,
                                                missingPart.Qty,
                                                missingPart.Unit
                                            });
                                        }
                                        global::System.Int32 factorBase = 100000;
                                        global::System.String erpDatabase = Form1.GetERPDatabase();
                                        global::System.String warehouseLabel = global::System.String.Empty;
                                        global::System.String stockSetting = orderItem.fetchScope.loadScope.load.uProdukty.Stan;
                                        // StanWieleBaz is a comma-separated list of database
                                        // names. Each name is trimmed and opened through
                                        // GetConnERP.
                                        foreach (global::System.String databaseEntry in orderItem.fetchScope.loadScope.load.uProdukty.StanWieleBaz.Split(new global::System.Char[] { ',' }))
                                        {
                                            // DatabaseScope carries the database name and the
                                            // warehouse id being tested into IsWarehouseOfDatabase
                                            // and IsWarehouseWithId.
                                            s_zam.DatabaseScope databaseScope = new s_zam.DatabaseScope();
                                            databaseScope.dbName = databaseEntry.Trim();
                                            global::System.Data.SqlClient.SqlConnection databaseConnection = Form1.GetConnERP(databaseEntry.Trim());
                                            // The warehouse ids kept for another database are
                                            // offset by its number times 100000, and subtracting
                                            // it later yields the id inside that database.
                                            global::System.Int32 databaseFactor = s_mag.GetNumber(databaseScope.dbName) * factorBase;
                                            // Only the warehouses that IsWarehouseOfDatabase
                                            // assigns to this database are candidates for the Stan
                                            // ids.
                                            global::System.Collections.Generic.List<wapro2sklep.model.magazyny_kolejnosc> databaseWarehouses = allWarehouses.Where(new global::System.Func<global::wapro2sklep.model.magazyny_kolejnosc, global::System.Boolean>(databaseScope.IsWarehouseOfDatabase)).ToList();
                                            // Stan is a comma list of warehouse ids. For a
                                            // database other than the main ERP one, the first id
                                            // matching one of its warehouses loses the factor and
                                            // names the label. Example: a factor of 200000 turns
                                            // id 200003 into 3. An id with no match resets magId
                                            // to 0 and the search goes on. For the main database
                                            // nothing is subtracted, and magId ends as the last
                                            // parsed entry.
                                            global::System.String[] warehouseIds = stockSetting.Split(new global::System.Char[] { ',' });
                                            databaseScope.magId = 0;
                                            foreach (global::System.String warehouseId in warehouseIds)
                                            {
                                                // TryParse writes into databaseScope.magId, and
                                                // IsWarehouseWithId reads that field on the next
                                                // line. An entry that does not parse yields 0.
                                                global::System.Int32.TryParse(warehouseId.Trim(), out databaseScope.magId);
                                                global::wapro2sklep.model.magazyny_kolejnosc matchingWarehouse = databaseWarehouses.Where(new global::System.Func<global::wapro2sklep.model.magazyny_kolejnosc, global::System.Boolean>(databaseScope.IsWarehouseWithId)).FirstOrDefault<global::wapro2sklep.model.magazyny_kolejnosc>();
                                                if (erpDatabase != databaseScope.dbName)
                                                {
                                                    if (matchingWarehouse != null)
                                                    {
                                                        databaseScope.magId = databaseScope.magId - databaseFactor;
                                                        warehouseLabel = matchingWarehouse.mag_NazwaMagazynu;
                                                        global::System.Int32 labelBracketIndex = warehouseLabel.IndexOf('[');
                                                        if (labelBracketIndex >= 0)
                                                        {
                                                            warehouseLabel = warehouseLabel.Substring(0, labelBracketIndex);
                                                        }
                                                        // The label is the trimmed warehouse name joined
                                                        // with the database name through two looked-up
                                                        // strings. It keeps its previous value for a
                                                        // database where nothing matched.
                                                        warehouseLabel = warehouseLabel.Trim() + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(511454134)) ^ -511269304) + databaseScope.dbName + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1650719559 ^ -1650664497);
                                                        break;
                                                    }
                                                    databaseScope.magId = 0;
                                                }
                                            }
                                            global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar> databaseCheckItems = new global::System.Collections.Generic.List<global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar>();
                                            foreach (global::bralaVik.web.dok_line stockLine in stockLines)
                                            {
                                                // Lines are looked up in magId on this database's
                                                // connection. ERP_ID on the shared lines is
                                                // overwritten with each found id, so after the loop
                                                // it holds the id from the last database that found
                                                // the line.
                                                global::System.Int32 productId = global::erp_api.wapro.sys.znajdzTowar(orderItem.fetchScope.loadScope.load.uProdukty.SklepSymbolProduktu, stockLine.Symbol, databaseScope.magId, databaseConnection, null, false);
                                                if (productId == 0 && orderItem.fetchScope.dane.SzukajPoEAN)
                                                {
                                                    productId = global::erp_api.wapro.sys.znajdzTowarEAN(stockLine.EAN, orderItem.fetchScope.loadScope.load.uProdukty.SubMagazyn, databaseConnection, null);
                                                }
                                                if (productId > 0)
                                                {
                                                    global::System.Decimal quantity = stockLine.Ilosc;
                                                    databaseCheckItems.Add(new global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar
                                                    {
                                                        Qty = quantity,
                                                        Towar = productId,
                                                        SKU = stockLine.Symbol,
                                                        EAN = stockLine.EAN
                                                    });
                                                    stockLine.ERP_ID = new global::System.Nullable<global::System.Int32>(productId);
                                                }
                                                else
                                                {
                                                    allFound = false;
                                                    break;
                                                }
                                            }
                                            // When this database can fill every collected item,
                                            // one note line per item gives the label, SKU and
                                            // quantity. A database that cannot fill them adds no
                                            // note.
                                            if (global::lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(0, orderItem.fetchScope.loadScope.load.uProdukty.ReservationType, false, false, 0, string.Empty, databaseScope.magId, databaseCheckItems, databaseConnection, null, null).Complete)
                                            {
                                                foreach (global::lormeVan.Set.Zamowienia.WFMAG.CheckTowar availableItem in databaseCheckItems)
                                                {
                                                    orderItem.zamowienie.Uwaga += global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1377316944 ^ 1377649242), new global::System.Object[]
                                                    {
                                                        global::System.Environment.NewLine,
                                                        warehouseLabel,
                                                        availableItem.SKU,
                                                        availableItem.Qty
                                                    });
                                                }
                                            }
                                            // Each database connection is closed before the next
                                            // name in the list is handled.
                                            databaseConnection.Close();
                                        }
                                    }
                                    else
                                    {
                                        // When the main warehouse can fill the order, a single
                                        // fixed note is appended after a new line.
                                        global::bralaVik.web.dok noteOrder = orderItem.zamowienie;
                                        noteOrder.Uwaga += global::System.Environment.NewLine + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(91070705 >> 1 ^ 45326872);
                                    }
                                    mainConnection.Close();
                                }
                                catch (global::System.Exception ex)
                                {
                                    // The failure is logged with the order id and exception
                                    // message, and the order continues to the steps below.
                                    orderItem.fetchScope.loadScope.load.evLog.WriteEntry(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1594342422 ^ 1594019504), orderItem.zamowienie.Id, ex.Message), global::System.Diagnostics.EventLogEntryType.Error);
                                }
                            }
                            // KluczObcy is parsed to an int. The stored row counts as the existing
                            // item only when a positive key equals lz_Zamowienie, or when there is
                            // no positive key and lz_Zamowienie is -1. Example: key 0 with
                            // lz_Zamowienie 57 leaves item null, so the order is shown as new.
                            global::System.Int32 foreignKey = global::bralaVik.Helpers.IntHelper.ParseString(orderItem.zamowienie.KluczObcy);
                            global::wapro2sklep.model.zamowienia item = null;
                            if (foreignKey > 0 && savedOrder != null)
                            {
                                if (savedOrder.lz_Zamowienie == foreignKey)
                                {
                                    item = savedOrder;
                                }
                            }
                            else if (savedOrder != null && savedOrder.lz_Zamowienie.GetValueOrDefault() == -1)
                            {
                                item = savedOrder;
                                // A stored row marked -1 is logged and skipped unless ZamUpdate is
                                // set. It is not added to removedOrders.
                                if (!orderItem.fetchScope.loadScope.load.ZamUpdate)
                                {
                                    orderItem.fetchScope.loadScope.load.evLog.WriteEntry(global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1737121490 ^ -1737436570), orderItem.zamowienie.Id, savedOrder.lz_Number2sklep), global::System.Diagnostics.EventLogEntryType.Error);
                                    continue;
                                }
                            }
                            global::System.Data.Entity.DbSet<wapro2sklep.model.Document_Processing> processingSet = emow2s.Document_Processings;
                            // The Document_Processing row of type 0 for this shop and order is
                            // read here but tested only inside the try below, after status
                            // mapping.
                            global::wapro2sklep.model.Document_Processing document_Processing = processingSet.Where(processing => processing.proc_SklepId == (global::System.Int32?)orderItem.fetchScope.loadScope.load.IdUstawienia && processing.proc_NumberId == orderItem.zamowienie.Id && processing.proc_TypeId == 0).FirstOrDefault<global::wapro2sklep.model.Document_Processing>();
                            // With status mapping on, StatusERP and StatusERP2 are taken from the
                            // in-memory maps through the two order filters. StatusERP must be set
                            // for the status-only update mode to accept a change.
                            if (orderItem.fetchScope.loadScope.load.uProdukty.WlaczMapowanieStatusow)
                            {
                                global::wapro2sklep.model.status_mapa status_mapa = statusMaps.Where(new global::System.Func<global::wapro2sklep.model.status_mapa, global::System.Boolean>(orderItem.IsErpStatusMapOfOrder)).FirstOrDefault<global::wapro2sklep.model.status_mapa>();
                                if (status_mapa != null)
                                {
                                    orderItem.zamowienie.StatusERP = status_mapa.status_program.statpro_Symbol;
                                }
                                global::wapro2sklep.model.status_mapa secondStatusMap = statusMaps.Where(new global::System.Func<global::wapro2sklep.model.status_mapa, global::System.Boolean>(orderItem.IsCompletionStatusMapOfOrder)).FirstOrDefault<global::wapro2sklep.model.status_mapa>();
                                if (secondStatusMap != null)
                                {
                                    orderItem.zamowienie.StatusERP2 = secondStatusMap.status_program.statpro_Symbol;
                                }
                            }
                            global::System.String statusName = global::System.String.Empty;
                            global::System.Data.Entity.DbSet<wapro2sklep.model.statusy> orderStatusSet = emow2s.statusy;
                            // The name is read with Count followed by Single. Two rows with the
                            // same shop and status id make Single throw. This happens outside the
                            // per-order try, so the outer catch ends the call.
                            if (orderStatusSet.Where(status => status.st_Sklep == (global::System.Int32?)orderItem.fetchScope.loadScope.load.IdUstawienia && status.st_SklepId == orderItem.zamowienie.Status).Count<wapro2sklep.model.statusy>() > 0)
                            {
                                global::System.Data.Entity.DbSet<wapro2sklep.model.statusy> statusNameSet = emow2s.statusy;
                                statusName = statusNameSet.Where(status => status.st_Sklep == (global::System.Int32?)orderItem.fetchScope.loadScope.load.IdUstawienia && status.st_SklepId == orderItem.zamowienie.Status).Single().st_Nazwa;
                            }
                            // An exception inside this try sets errMsg with a prefix and the loop
                            // moves on. errMsg therefore keeps only the last such failure.
                            try
                            {
                                // An order that already has a processing row is reported on the
                                // queue through SetQueue, passing StateBSW when that is set. It is
                                // then logged, recorded as a permanent error and removed.
                                if (document_Processing != null)
                                {
                                    if (queueEnabled)
                                    {
                                        if (global::System.String.IsNullOrEmpty(Form1.StateBSW))
                                        {
                                            Form1.SetQueue(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1679784591 ^ 1679776245), ordersLogMsg, orderItem.fetchScope.loadScope.load.IdUstawienia, global::System.String.Empty);
                                        }
                                        else
                                        {
                                            Form1.SetQueue(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1602179332 - 1358229734) ^ 1334425528), ordersLogMsg, orderItem.fetchScope.loadScope.load.IdUstawienia, Form1.StateBSW);
                                        }
                                    }
                                    message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1787936045 ^ 1788137177), orderItem.zamowienie.Id, orderItem.zamowienie.Numer);
                                    orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::System.Diagnostics.EventLogEntryType.Error);
                                    permanentErrors.Add(new global::wapro2sklep.model.permanent_error
                                    {
                                        pe_Date = global::System.DateTime.Now,
                                        pe_Document = orderItem.zamowienie.Id.ToString(),
                                        pe_Repeat = 1,
                                        pe_Sklep = orderItem.fetchScope.loadScope.load.IdUstawienia,
                                        pe_Type = wapro2sklep.model.TypeError.Orders,
                                        pe_Msg = message
                                    });
                                    removedOrders.Add(orderItem.zamowienie);
                                }
                                else
                                {
                                    // In update-only-with-status mode, when some entry passes
                                    // IsSpecificUpdateOnlyStatus, an existing order whose status
                                    // is not in the list is rejected. It is confirmed on the queue
                                    // when the queue is on and no StateBSW is set, logged as
                                    // information with its status and the allowed names, recorded
                                    // and removed.
                                    if (item != null && orderItem.fetchScope.loadScope.load.uProdukty.AktualizujZamowieniaTylkoZeStatusem)
                                    {
                                        if (updateOnlyStatuses.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(s_zam.LoadFilters.Instance.IsSpecificUpdateOnlyStatus)).Count() > 0 && !updateOnlyStatuses.Contains(orderItem.zamowienie.Status))
                                        {
                                            if (queueEnabled && global::System.String.IsNullOrEmpty(Form1.StateBSW))
                                            {
                                                Form1.ConfirmQueue(ordersLogMsg, 1, orderItem.fetchScope.loadScope.load.IdUstawienia);
                                            }
                                            message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-784846033 ^ -725006561 ^ 99876958), new global::System.Object[]
                                            {
                                                orderItem.zamowienie.Id,
                                                orderItem.zamowienie.Numer,
                                                statusName,
                                                allowedStatusNames
                                            });
                                            if (orderItem.fetchScope.loadScope.load.evLog != null)
                                            {
                                                orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::System.Diagnostics.EventLogEntryType.Information);
                                            }
                                            permanentErrors.Add(new global::wapro2sklep.model.permanent_error
                                            {
                                                pe_Date = global::System.DateTime.Now,
                                                pe_Document = orderItem.zamowienie.Id.ToString(),
                                                pe_Repeat = 1,
                                                pe_Sklep = orderItem.fetchScope.loadScope.load.IdUstawienia,
                                                pe_Type = wapro2sklep.model.TypeError.Orders,
                                                pe_Msg = message
                                            });
                                            removedOrders.Add(orderItem.zamowienie);
                                            continue;
                                        }
                                    }
                                    // An existing order whose status is in StatusAktualizacji is
                                    // logged with its status name, recorded as a permanent error
                                    // and removed.
                                    if (item != null && statusAktualizacji.Contains(orderItem.zamowienie.Status))
                                    {
                                        if (queueEnabled && global::System.String.IsNullOrEmpty(Form1.StateBSW))
                                        {
                                            Form1.ConfirmQueue(ordersLogMsg, 1, orderItem.fetchScope.loadScope.load.IdUstawienia);
                                        }
                                        message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1606687052 ^ -1606511668), orderItem.zamowienie.Id, statusName);
                                        if (orderItem.fetchScope.loadScope.load.evLog != null)
                                        {
                                            orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::System.Diagnostics.EventLogEntryType.Error);
                                        }
                                        permanentErrors.Add(new global::wapro2sklep.model.permanent_error
                                        {
                                            pe_Date = global::System.DateTime.Now,
                                            pe_Document = orderItem.zamowienie.Id.ToString(),
                                            pe_Repeat = 1,
                                            pe_Sklep = orderItem.fetchScope.loadScope.load.IdUstawienia,
                                            pe_Type = wapro2sklep.model.TypeError.Orders,
                                            pe_Msg = message
                                        });
                                        removedOrders.Add(orderItem.zamowienie);
                                        continue;
                                    }
                                    // The three flags decide whether the view row is marked for
                                    // import. For an existing item they also tell the caller what
                                    // changed.
                                    Boolean changeStatus = false;
                                    Boolean changePaid = false;
                                    Boolean changeData = false;
                                    // Forced update, package-only mode, payment-only mode and any
                                    // id request mark the data as changed with no further checks.
                                    // The single | gives the same result as || here because both
                                    // operands are bool.
                                    if ((orderItem.fetchScope.loadScope.load.ForceUpdate || orderItem.fetchScope.loadScope.load.UpdateOrderOnlyPackage || orderItem.fetchScope.loadScope.load.UpdateOrderOnlyPayment) | oneOrderMode)
                                    {
                                        changeData = true;
                                    }
                                    else if (orderItem.fetchScope.loadScope.load.UpdateOrderOnlyStatus)
                                    {
                                        // In status-only mode, an existing order goes on only when
                                        // its status differs and StatusERP is mapped. An unmapped
                                        // change, an unchanged status and a new order are each
                                        // logged as business issues and removed.
                                        if (item != null && item.lz_Status != orderItem.zamowienie.Status)
                                        {
                                            if (!global::System.String.IsNullOrEmpty(orderItem.zamowienie.StatusERP))
                                            {
                                                changeStatus = true;
                                                changeData = true;
                                            }
                                            else
                                            {
                                                message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1283095849 << 2 ^ -837583588), orderItem.zamowienie.Id, orderItem.zamowienie.Numer);
                                                orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::bralaVik.Helpers.New.EventType.BussinesIssue);
                                                removedOrders.Add(orderItem.zamowienie);
                                                continue;
                                            }
                                        }
                                        else if (item != null)
                                        {
                                            message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1337034685 ^ -1337258351), orderItem.zamowienie.Id, orderItem.zamowienie.Numer);
                                            orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::bralaVik.Helpers.New.EventType.BussinesIssue);
                                            removedOrders.Add(orderItem.zamowienie);
                                            continue;
                                        }
                                        else
                                        {
                                            message = global::System.String.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(635845058 << 3 ^ 791984462), orderItem.zamowienie.Id, orderItem.zamowienie.Numer);
                                            orderItem.fetchScope.loadScope.load.evLog.WriteEntry(message, global::bralaVik.Helpers.New.EventType.BussinesIssue);
                                            removedOrders.Add(orderItem.zamowienie);
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // In the default mode a status difference sets
                                        // changeStatus, unless exactly one removeStatuses entry
                                        // passes IsOrderStatus, in which case it counts as a data
                                        // change. A different paid amount sets changePaid and a
                                        // different hash sets changeData. A new order keeps all
                                        // three flags false.
                                        if (item != null && item.lz_Status != orderItem.zamowienie.Status)
                                        {
                                            if (removeStatuses.Where(new global::System.Func<global::System.Int32, global::System.Boolean>(orderItem.IsOrderStatus)).Count<global::System.Int32>() == 1)
                                            {
                                                changeStatus = false;
                                                changeData = true;
                                            }
                                            else
                                            {
                                                changeStatus = true;
                                            }
                                        }
                                        if (item != null && item.lz_Zaplacono != orderItem.zamowienie.Dok_Zaplacono)
                                        {
                                            changePaid = true;
                                        }
                                        if (item != null && item.lz_Hash != orderHash)
                                        {
                                            changeData = true;
                                        }
                                    }
                                    global::System.DateTime orderDate;
                                    // When Data does not parse, TryParse leaves orderDate at
                                    // DateTime.MinValue and the view shows that value.
                                    global::System.DateTime.TryParse(orderItem.zamowienie.Data, out orderDate);
                                    // Import is false only for an existing item with no change
                                    // flag, so a new order is always marked for import. IdERP is 0
                                    // unless the item has lz_Zamowienie. Number joins Numer and
                                    // then Prefix. DeliveryPoint prefers the pickup point and
                                    // falls back to the parcel locker.
                                    global::bralaVik.web.OrderViewModel orderView = new global::bralaVik.web.OrderViewModel
                                    {
                                        Id = orderItem.zamowienie.Id,
                                        Import = ((item != null && !changeStatus && !changeData && !changePaid) ? false : true),
                                        IdERP = ((item != null) ? (item.lz_Zamowienie.HasValue ? item.lz_Zamowienie.Value : 0) : 0),
                                        Number = orderItem.zamowienie.Numer + orderItem.zamowienie.Prefix,
                                        NumberERP = ((item == null) ? SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1511322520 ^ 1511274752) : item.lz_Zamowienie.ToString()),
                                        Total = orderItem.zamowienie.Suma,
                                        Currency = orderItem.zamowienie.Waluta,
                                        Payment = orderItem.zamowienie.PlatnoscTekst,
                                        Delivery = orderItem.zamowienie.Dok_DostawaTekst,
                                        Status = statusName,
                                        Date = orderDate,
                                        Remove = false,
                                        Download = (item != null),
                                        DateDownload = ((item != null && item.lz_Data.HasValue) ? item.lz_Data.Value : new global::System.DateTime(2001, 1, 1)),
                                        Customer = orderItem.zamowienie.F_Nazwa,
                                        TaxNumber = orderItem.zamowienie.F_NIP,
                                        ChangeData = changeData,
                                        ChangeStatus = changeStatus,
                                        ChangePaid = changePaid,
                                        PackageNumber = orderItem.zamowienie.Dok_NumerPrzesylki,
                                        Source = orderItem.zamowienie.ZrodloDokumentu,
                                        OrderHash = orderHash,
                                        IsCompleted = isCompleted,
                                        MarketPlace = new global::System.Nullable<global::System.Int32>(orderItem.zamowienie.MarketPlace),
                                        DeliveryPoint = ((!global::System.String.IsNullOrEmpty(orderItem.zamowienie.Dok_PunktOdbioru)) ? orderItem.zamowienie.Dok_PunktOdbioru : orderItem.zamowienie.Dok_Paczkomat)
                                    };
                                    // When Dok_Magazyn is set and differs from a fixed string, the
                                    // label comes from the matching entry in warehouses. That list
                                    // excludes SubMagazyn, so a Dok_Magazyn naming SubMagazyn
                                    // leaves the label unset. With no Dok_Magazyn, the default
                                    // warehouse name or a fixed text is used.
                                    if (!global::System.String.IsNullOrEmpty(orderItem.zamowienie.Dok_Magazyn) && orderItem.zamowienie.Dok_Magazyn != SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1967698055 ^ -1967694671))
                                    {
                                        global::wapro2sklep.model.magazyny_kolejnosc orderWarehouse = warehouses.Where(new global::System.Func<global::wapro2sklep.model.magazyny_kolejnosc, global::System.Boolean>(orderItem.IsOrderWarehouse)).FirstOrDefault<global::wapro2sklep.model.magazyny_kolejnosc>();
                                        if (orderWarehouse != null)
                                        {
                                            orderView.Magazyn = orderWarehouse.mag_NazwaMagazynu;
                                        }
                                    }
                                    else if (defaultWarehouse != null)
                                    {
                                        orderView.Magazyn = defaultWarehouse.mag_NazwaMagazynu;
                                    }
                                    else
                                    {
                                        orderView.Magazyn = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1844125779 ^ 1844177611);
                                    }
                                    // An empty address is replaced with one formatted from the
                                    // order id and written back to the order, so the order carries
                                    // the same address as its view row. A null F_Mail does not
                                    // equal string.Empty and is kept as null.
                                    if (orderItem.zamowienie.F_Mail == string.Empty)
                                    {
                                        orderView.Email = string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-767662692 << 2 ^ 1224535646), orderItem.zamowienie.Id);
                                        orderItem.zamowienie.F_Mail = orderView.Email;
                                    }
                                    else
                                    {
                                        orderView.Email = orderItem.zamowienie.F_Mail;
                                    }
                                    loadReturnParameters.showOrder.Add(orderView);
                                    // The split row copies the flags, status, date and hash of the
                                    // original and takes its own id, number, totals and customer
                                    // fields. Its email test reads the original's F_Mail, which
                                    // has already been filled when it was empty.
                                    if (splitOrder != null)
                                    {
                                        global::bralaVik.web.OrderViewModel splitView = new global::bralaVik.web.OrderViewModel
                                        {
                                            Id = splitOrder.Id,
                                            Import = ((item != null && !changeStatus && !changeData && !changePaid) ? false : true),
                                            IdERP = ((item != null) ? (item.lz_Zamowienie.HasValue ? item.lz_Zamowienie.Value : 0) : 0),
                                            Number = splitOrder.Numer + splitOrder.Prefix,
                                            NumberERP = ((item == null) ? SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(96659369 - -1294197089) ^ 1390805906) : item.lz_Zamowienie.ToString()),
                                            Total = splitOrder.Suma,
                                            Currency = splitOrder.Waluta,
                                            Payment = splitOrder.PlatnoscTekst,
                                            Delivery = splitOrder.Dok_DostawaTekst,
                                            Status = statusName,
                                            Date = orderDate,
                                            Remove = false,
                                            Download = (item != null),
                                            DateDownload = ((item != null && item.lz_Data.HasValue) ? item.lz_Data.Value : new global::System.DateTime(2001, 1, 1)),
                                            Customer = splitOrder.F_Nazwa,
                                            TaxNumber = splitOrder.F_NIP,
                                            ChangeData = changeData,
                                            ChangeStatus = changeStatus,
                                            ChangePaid = changePaid,
                                            PackageNumber = splitOrder.Dok_NumerPrzesylki,
                                            Source = splitOrder.ZrodloDokumentu,
                                            OrderHash = orderHash,
                                            IsCompleted = isCompleted
                                        };
                                        if (orderItem.zamowienie.F_Mail == string.Empty)
                                        {
                                            splitView.Email = string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-377975647 ^ -377621361), splitOrder.Id);
                                            orderItem.zamowienie.F_Mail = splitView.Email;
                                        }
                                        else
                                        {
                                            splitView.Email = splitOrder.F_Mail;
                                        }
                                        loadReturnParameters.showOrder.Add(splitView);
                                    }
                                    // Each shown order gets a processing row of type 0, saved at
                                    // once, so a later call finds the row and skips the order.
                                    // SaveChanges also writes anything else the context is
                                    // tracking.
                                    emow2s.Document_Processings.Add(new global::wapro2sklep.model.Document_Processing
                                    {
                                        proc_Date = global::System.DateTime.Now,
                                        proc_NumberId = orderItem.zamowienie.Id,
                                        proc_Number = orderItem.zamowienie.Numer,
                                        proc_SklepId = orderItem.fetchScope.loadScope.load.IdUstawienia,
                                        proc_TypeId = 0
                                    });
                                    emow2s.SaveChanges();
                                }
                            }
                            catch (global::System.Exception ex2)
                            {
                                // The per-order failure is stored with a fixed prefix, and no
                                // event-log entry is written for it.
                                loadReturnParameters.errMsg = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1079020142 ^ 1079374386) + ex2.Message;
                            }
                        }
                        // All permanent errors collected in the loop go to AddPernametError in a
                        // single call, after every order has been seen.
                        AddPernametError(permanentErrors);
                        // List.Remove drops the first matching entry for each rejected order.
                        // Orders skipped without being added to removedOrders stay in lOrders.
                        if (removedOrders.Count > 0)
                        {
                            foreach (global::bralaVik.web.dok removedOrder in removedOrders)
                            {
                                loadReturnParameters.lOrders.Remove(removedOrder);
                            }
                        }
                        // Split orders are appended after the originals and can be recognised by
                        // their negative ids.
                        if (splitOrders.Count > 0)
                        {
                            loadReturnParameters.lOrders.AddRange(splitOrders);
                        }
                    }
                    else if (!global::System.String.IsNullOrEmpty(zamowienia.ErrMsg))
                    {
                        // With no orders returned, the library's ErrMsg becomes errMsg and is
                        // logged when an event log is present.
                        loadReturnParameters.errMsg = zamowienia.ErrMsg;
                        if (orderScope.loadScope.load.evLog != null)
                        {
                            orderScope.loadScope.load.evLog.WriteEntry(loadReturnParameters.errMsg, global::System.Diagnostics.EventLogEntryType.Error);
                        }
                    }
                    global::System.Data.Entity.DbSet<wapro2sklep.model.Document_Processing> processedSet = emow2s.Document_Processings;
                    // IloscPrzetwarzanychZamowien counts every type 0 processing row of this shop,
                    // including those left by earlier calls. The rows are loaded with ToList and
                    // then counted in memory.
                    IloscPrzetwarzanychZamowien = processedSet.Where(processing => processing.proc_SklepId == (global::System.Int32?)orderScope.loadScope.load.IdUstawienia && processing.proc_TypeId == 0).ToList<wapro2sklep.model.Document_Processing>().Count;
                }
            }
            catch (global::System.Exception ex3)
            {
                // Any failure outside the per-order try ends up here. errMsg gets a fixed prefix
                // plus the exception message and is logged when an event log is present.
                loadReturnParameters.errMsg = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1191121667 ^ -1190816665) + ex3.Message;
                if (loadScope.load.evLog != null)
                {
                    loadScope.load.evLog.WriteEntry(loadReturnParameters.errMsg, global::System.Diagnostics.EventLogEntryType.Error);
                }
            }
            // The object is returned in every case. After an early failure it may hold only errMsg
            // and an empty showOrder.
            return loadReturnParameters;
        }
    }
}
