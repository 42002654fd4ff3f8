/*
 * Downloads invoices and corrections from the configured shop service, drops those that must not
 * be imported, and turns the rest into rows in xViewer. ZaladujZamowienia copies the uProdukty
 * settings into an ixraLio.Eksport.zamowienia.Dane options object and gets the invoice list into
 * the shared xInvoice, either from GetERPInvoices or from zam.GetInvoice. Each invoice then gets a
 * document type from the documents_map entries and is checked against the Documents, zamowienia
 * and Queues tables. Skipped invoices are collected and removed from xInvoice after the loop, and
 * each remaining one becomes a Viewer row. Failures go to errMsg and evLog and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;
using bralaVik.Helpers.New;
using System.Data.Entity;
using Telerik.WinControls;

using System.Data.Entity.Validation;
using System.Linq.Expressions;
using ixraLio.Eksport;

namespace wapro2sklep.Formatki.Sklep
{
     public partial class sklep_invoice : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Fills xInvoice, xViewer, iloscZamowien, errMsg and VATzSubiektGT as side effects instead
        /// of returning a value, so callers read those fields once this method has finished.
        /// </summary>
        private void ZaladujZamowienia(System.ComponentModel.BackgroundWorker worker)
        {
            try
            {

                // zam and the options object filled below are separate: settings for the download
                // go into the Dane instance, which is passed to GetInvoice later, while zam itself
                // only receives CzasPostoju directly.
                ixraLio.Eksport.zamowienia zam = new ixraLio.Eksport.zamowienia(emo.Context.API.Front.Program.SklepContext, IdUstawienia, uWebserwis, uProdukty, ConnStrEmo);
                ixraLio.Eksport.zamowienia.Dane z = new ixraLio.Eksport.zamowienia.Dane();

                z.OrderAddShipnameToPaymentIfIsCOD = uProdukty.OrderAddShipnameToPaymentIfIsCOD;
                z.DownloadInvoicesFromOrders = uProdukty.DownloadInvoicesFromOrders;
                z.CzyZamienicNIPNaPusty = uProdukty.CzyZamienicNIPNaPusty;
                z.czySymbolFK = uProdukty.SklepSymbolFK;
                z.Wyroznik = uProdukty.ZamWyroznik;

                z.KrajDoAmazonPodWyroznikRedCart = uProdukty.KrajDoAmazonPodWyroznikRedCart;
                z.Status = uProdukty.InvoiceStatus;
                z.Data = "0";
                z.SeparatorAtrybutu = uProdukty.SeparatorAtrybutu;
                z.ExpAtrybuty = uProdukty.ExpAtrybut;
                z.SymbolToId = uProdukty.SymbolToId;
                // An InvoiceDownload of 0 means the default of 3 is used. For example, 0 gives 3,
                // and 7 stays 7.
                z.ZamowieniaZPrzed = uProdukty.InvoiceDownload == 0 ? 3 : uProdukty.InvoiceDownload;
                z.DostawaZero = uProdukty.DostawaZero;
                z.TranslacjaJednostekMiar = uProdukty.TranslacjaJednostekMiar;
                z.RozbijSkladniki = uProdukty.RozbijSkladniki;
                z.SzukajPoEAN = uProdukty.szukajPoKodzieEAN;
                z.OnlyInvoice = uProdukty.InvoiceOnly;
                z.OnlyPaid = uProdukty.InvoiceOnlyPaid;
                z.OrderPaymentsHistory = uProdukty.OrderPaymentsHistory;
                z.Series = uProdukty.InvoiceFiltrSeries;
                z.OrderAdditionalPaymentFields = uProdukty.AdditionalPaymentFields;
                z.WithCorrecting = uProdukty.InvoiceWithCorrecting;
                // Only one selection reaches the options object. A positive OneOrderID with
                // OneOrder set takes priority, then a non-empty OneOrderIDs list, then
                // OrderNumbers. With none of these, no selection is set.
                if (this.OneOrder && OneOrderID != null && OneOrderID > 0)
                {
                    z.OneOrder = true;
                    z.OneOrderID = OneOrderID;
                }
                else
                {
                    if (OneOrderIDs.Count > 0)
                    {
                        z.OneOrderIDs = OneOrderIDs;

                    }
                    else if (OrderNumbers.Count > 0)
                    {
                        z.OrderNumbers = OrderNumbers;
                    }
                }
                // The ERP database, program id and order prefix are passed only when
                // CheckERPNumber is on. Otherwise those options keep their defaults.
                if (uProdukty.CheckERPNumber)
                {
                    z.ErpDB = Form1.GetERPDatabase();
                    z.ProgramId = IdProgramu;
                    z.CheckERPNumber = uProdukty.CheckERPNumber;
                    z.OrderPrefix = uProdukty.SubPrefixNazwa;
                }
                VATzSubiektGT = uProdukty.VATzSubiekt;
                zam.CzasPostoju = uProdukty.CzasPostoju;
                DateTime dt = DateTime.Now;
                // The cutoff date lies ZamowieniaZPrzed plus five days before now, so a setting of
                // 10 gives a date 15 days back. The same date drives GetInvoices and, for Amazon
                // EU, GetErpOrders.
                DateTime daat = dt.AddDays(Convert.ToDouble(-1 * (uProdukty.ZamowieniaZPrzed + 5)));
                z.Downloaded = GetInvoices(daat);
                // With InvoiceInERPOrder set, the list comes from GetERPInvoices and the
                // GetInvoice path below is not used. This choice also decides where the mapping
                // state is read later.
                if (uProdukty.InvoiceInERPOrder)
                    xInvoice = GetERPInvoices(uProdukty.InvoiceDownload);
                else
                {
                    List<ixraLio.Eksport.Interface.Documents.ERPOrders> zs = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();
                    // ERP orders are only collected for Amazon EU. Every other service gets an
                    // empty list.
                    if (uWebserwis != null && uWebserwis.typWebserwisu == "Amazon EU")
                    {
                        zs = sklep_receipt.GetErpOrders(daat, IdUstawienia, evLog, true);
                    }

                    // GetInvoice receives the filled options object and the ERP order list, which
                    // is empty for every service except Amazon EU.
                    xInvoice = zam.GetInvoice(z, zs);
                }

                // When set, invoices with no matching row in the zamowienia table are removed from
                // the import, as handled further down.
                var onorders = uProdukty.InvoiceOnlyOrderExist;

                // Invoice and correction mappings share one list, and the loop matches entries
                // only by state, not by which of the two they came from.
                List<model.documents_map> docTypeList = GetDocsMap(IdUstawienia, (int)DocTypeConst.Faktura);
                docTypeList.AddRange(GetDocsMap(IdUstawienia, (int)DocTypeConst.Correction));
                using (var db = new emow2s(ConnStrEmo))
                {
                    // A CommandTimeout of 0 lets every query in this block run without a time
                    // limit, because the loop may issue several lookups per invoice.
                    db.Database.CommandTimeout = 0;
                    // The shop's sources are read once here and reused for every invoice instead
                    // of being queried inside the loop.
                    var sources = db.Sources.Where(a => a.source_Sklep == IdUstawienia).ToList();
                    // Invoices to skip are collected here and removed from xInvoice only after the
                    // loop, rather than while xInvoice is being iterated.
                    var DokVar = new List<ixraLio.Eksport.Interface.Documents.Invoice>();
                    foreach (var inv in xInvoice)
                    {
                        try
                        {
                            // Every invoice starts as a plain Faktura. A positive
                            // correcting_to_invoice_id turns it into a Korekta before any mapping
                            // is applied.
                            int state = 0;
                            int typeId = (int)Z2S.TypeDoc.Faktura;
                            inv.TypeDocInput = (int)Z2S.TypeDocInput.Zwykły;
                            if (inv.correcting_to_invoice_id > 0)
                            {
                                typeId = (int)Z2S.TypeDoc.Korekta;
                                inv.TypeDocInput = (int)Z2S.TypeDocInput.Korekta;
                            }

                            model.documents_map dt_map = null;
                            // With no mapping entries at all, the state lookup is skipped and the
                            // invoice keeps the default type worked out above.
                            if (docTypeList.Count > 0)
                            {
                                // The state is FlagID when positive, or the shop order's Status,
                                // with -1 when neither exists. It is compared as text, so a status
                                // of 4 matches an entry whose docm_State is "4".
                                if (uProdukty.InvoiceInERPOrder)
                                    state = inv.FlagID > 0 ? inv.FlagID : -1;
                                else
                                    state = inv.OrderEmo?.Status ?? -1;
                                // If several entries share a state, FirstOrDefault keeps the first
                                // one. An entry with no docm_TypeDoc is handled the same as no
                                // entry.
                                dt_map = docTypeList.Where(ab => ab.docm_State == state.ToString()).FirstOrDefault();
                                if (dt_map != null && dt_map.docm_TypeDoc != null)
                                {
                                    typeId = TranslateType.GetTypeDoc((int)dt_map.docm_TypeDoc);
                                    if (dt_map.docm_Status != null) inv.EndState = (int)dt_map.docm_Status;
                                    // For a fiscal receipt, the document linked in IdFAZal is one
                                    // stored under this shop with the invoice's own id and
                                    // doc_TypeId 8.
                                    if (typeId == (int)Z2S.TypeDoc.ParagonFiskalny)
                                    {
                                        var doc = db.Documents.Where(aa => aa.doc_SklepId == IdUstawienia && aa.dok_NumberId == inv.invoice_id && aa.doc_TypeId == 8).FirstOrDefault();
                                        if (doc != null)
                                        {
                                            inv.IdFAZal = doc.dok_SubiektId;
                                        }
                                    }
                                    else if (typeId == (int)Z2S.TypeDoc.Korekta)
                                    {
                                        // A correction is linked by trying, in order: the Faktura
                                        // it corrects, then a Faktura with the same order_id, then
                                        // an order document with that order_id. The first match is
                                        // used, and if none is found IdFAZal is not set.
                                        var doc = db.Documents.Where(aa => aa.doc_SklepId == IdUstawienia && aa.dok_NumberId == inv.correcting_to_invoice_id && aa.doc_TypeId == (int)Z2S.TypeDoc.Faktura).FirstOrDefault();
                                        if (doc == null)
                                        {
                                            doc = db.Documents.Where(aa => aa.doc_SklepId == IdUstawienia && aa.dok_NumberId == inv.order_id && aa.doc_TypeId == (int)Z2S.TypeDoc.Faktura).FirstOrDefault();
                                        }
                                        if (doc == null)
                                        {
                                            doc = db.Documents.Where(aa => aa.doc_SklepId == IdUstawienia && aa.dok_NumberId == inv.order_id && aa.doc_TypeId == (int)DocTypeConst.Zamowienie).FirstOrDefault();
                                        }
                                        if (doc != null)
                                        {
                                            inv.IdFAZal = doc.dok_SubiektId;
                                        }
                                    }
                                }
                                else
                                {
                                    // An invoice whose state has no usable mapping is logged,
                                    // marked for removal and confirmed in the queue under its
                                    // order id. The continue then skips all later checks for it.
                                    evLog.WriteEntry($"Tworzenie dokumentu Faktura, {inv.invoice_id} - {inv.number}", EventType.Warning);
                                    DokVar.Add(inv);
                                    Form1.ConfirmQueue(
                                    s_zam.getOrderID(new s_zam.WhatNumber
                                    {
                                        GUID = string.Empty
                                                            ,
                                        OrderId = inv.order_id
                                                            ,
                                        OrderNumber = inv.number
                                                            ,
                                        Webserwis = uWebserwis.typWebserwisu
                                    })
                                    , (int)StatusQueue.Faktura, IdUstawienia);
                                    continue;
                                }
                            }

                            // TypeDoc holds the display name and TypeDocId the numeric value, both
                            // taken from the final typeId, whether that is the default or the
                            // mapped one.
                            inv.TypeDoc = TranslateType.GetName(typeId);
                            inv.TypeDocId = typeId;
                            // An invoice without a shop order (OrderEmo null) takes its own
                            // order_id and number, so the checks below still run for it.
                            var OrderId = s_zam.getOrderID(new s_zam.WhatNumber
                            {
                                GUID = inv.OrderEmo?.GUID ?? string.Empty
                                                    ,
                                OrderId = inv.OrderEmo?.Id ?? inv.order_id
                                                    ,
                                OrderNumber = inv.OrderEmo?.Numer ?? inv.number
                                                    ,
                                Webserwis = uWebserwis.typWebserwisu
                            });
                            // An already stored document is looked up first by invoice id and
                            // type. The second lookup, by document number equal to OrderId, runs
                            // only when that number differs from the invoice id's text form.
                            var doc1 = db.Documents.Where(x => x.doc_SklepId == IdUstawienia && x.dok_NumberId == inv.invoice_id && x.doc_TypeId == typeId).FirstOrDefault();
                            if (OrderId != inv.invoice_id.ToString() && doc1 == null)
                            {
                                doc1 = db.Documents.Where(x => x.doc_SklepId == IdUstawienia && x.doc_Number == OrderId && x.doc_TypeId == typeId).FirstOrDefault();
                            }
                            model.zamowienia zams = null;
                            // The ERP order link comes only from the zamowienia row for the shop
                            // order, so an invoice with no OrderEmo never gets an ErpId here.
                            if (inv.OrderEmo != null)
                            {
                                zams = db.zamowienia.Where(a => a.lz_Sklep == IdUstawienia && a.lz_IdSklepu == (long?)inv.OrderEmo.Id).FirstOrDefault();
                            }
                            if (zams != null)
                            {
                                inv.ErpId = zams.lz_Zamowienie;
                            }

                            // Any invoice that already has a stored document of its type is
                            // excluded from the import.
                            if (doc1 != null)
                            {
                                DokVar.Add(inv);

                            }

                            // This branch runs when the OnlyOrderExist setting is on and the order
                            // is missing, even if doc1 was also found. The invoice is always
                            // excluded, and queue handling follows only if the order's SourceID is
                            // one of this shop's sources.
                            if (onorders && zams == null)
                            {
                                DokVar.Add(inv);
                                evLog.WriteEntry($"Oba typy zamówienia odnotowane w bazie nie znaleziono zamówienia o identyfikatorze: {OrderId}", EventType.Warning);
                                if (inv.OrderEmo != null && sources.Where(a => a.source_ShopId == inv.OrderEmo.SourceID).FirstOrDefault() != null)
                                {
                                    // This lookup ignores the shop id. If the order is stored
                                    // under another shop, the invoice is only confirmed and the
                                    // queue steps are skipped.
                                    var order = db.zamowienia.Where(x => x.lz_IdSklepu == (long?)inv.order_id).FirstOrDefault();
                                    if (order != null && order.lz_Sklep != IdUstawienia)
                                    {
                                        Form1.ConfirmQueue(OrderId, (int)StatusQueue.Faktura, IdUstawienia);
                                        continue;
                                    }

                                    // When CheckFileBWS returns false, no queue rows are added or
                                    // updated for this invoice.
                                    if (!Form1.CheckFileBWS(IdUstawienia)) { continue; }

                                    var bq = db.Queues.Where(a => a.Setting == IdUstawienia && a.OrderSKU == OrderId && a.DocType == (int)StatusQueue.Faktura).ToList();
                                    // With up to 10 existing Faktura queue rows for this order,
                                    // one more row is inserted. At 11 or more, the existing rows
                                    // only get a new date and the order is confirmed. For example,
                                    // 10 rows lead to an 11th insert, and 11 rows lead to a date
                                    // refresh.
                                    if (bq.Count() <= 10)
                                    {
                                        Form1.SetQueue("", OrderId, IdUstawienia, string.Empty);

                                        var q = new model.queue
                                                                {
                                                                    Block = false
                                                                                                                            ,
                                            Date = DateTime.Now
                                                                                                                            ,
                                            DocType = (int)StatusQueue.Faktura
                                                                                                                            ,
                                            OrderID = inv.invoice_id
                                                                                                                            ,
                                            OrderSKU = OrderId
                                                                                                                            ,
                                            Setting = IdUstawienia
                                                                };
                                        db.SingleInsert(q);
                                    }
                                    else
                                    {
                                        bq.ForEach(a => { a.Date = DateTime.Now; });
                                        db.BulkUpdate(bq);
                                        evLog.WriteEntry($"Ponawiam do wystawienia: {OrderId}", EventType.Warning);
                                        Form1.ConfirmQueue(OrderId, (int)StatusQueue.Faktura, IdUstawienia);
                                    }
                                }
                            }
                            else if (doc1 != null)
                            {
                                // An invoice already stored as a document and not covered by the
                                // missing-order branch is only logged. It is confirmed in the
                                // queue when CheckFileBWS returns true.
                                evLog.WriteEntry($"Dokument został już pobrany: {OrderId}", EventType.Warning);
                                if (Form1.CheckFileBWS(IdUstawienia))
                                {
                                    Form1.ConfirmQueue(OrderId, (int)StatusQueue.Faktura, IdUstawienia);
                                }
                            }
                        }
                        catch (Exception zx)
                        {
                            // An exception for one invoice is logged with its id and number, and
                            // the loop carries on with the next one. That invoice stays in
                            // xInvoice unless it was added to DokVar before the failure.
                            if (evLog != null)
                            {
                                evLog.WriteEntry($"{zx.Message}{Environment.NewLine}{zx.StackTrace}, {inv.invoice_id}, {inv.number}", EventType.Warning);
                            }
                        }

                    }
                    if (DokVar.Count > 0)
                    {
                        foreach (var inv in DokVar)
                        {
                            xInvoice.Remove(inv);
                        }
                    }
                }
                // The invoices left after removal are the ones offered for import, and their count
                // goes to iloscZamowien.
                if (xInvoice.Count > 0)
                {
                    iloscZamowien = xInvoice.Count;

                    foreach (var i in xInvoice)
                    {
                        Viewer v = new Viewer();

                        v.Import = true;
                        v.Id = i.invoice_id;
                        // The client shown is the company name when a NIP is present, and
                        // otherwise the person's full name.
                        v.Klient = !string.IsNullOrEmpty(i.invoice_nip) ? i.invoice_company : i.invoice_fullname;
                        v.Kwota = i.total_price_brutto;
                        v.NIP = i.invoice_nip;
                        v.Numer = i.number;
                        v.Payment = i.payment;
                        v.Waluta = i.currency;
                        // date_add holds a Unix timestamp and is converted to a DateTime for
                        // display.
                        v.Data = UnixTimeStampToDateTime(i.date_add);
                        v.TypeDoc = i.TypeDoc;
                        xViewer.Add(v);
                    }
                }
                else
                {
                    // An empty result takes its message from zam.ErrMsg. It is logged only when
                    // that message is not blank, so an empty download with no error writes
                    // nothing.
                    errMsg = zam.ErrMsg;
                    if (evLog != null && !string.IsNullOrWhiteSpace(errMsg))
                    {
                        evLog.WriteEntry("Operacja nie powiodła się: " + errMsg, EventType.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-invoice loop, for example in the download or in
                // opening the database, ends the method, and only errMsg and the log record it.
                errMsg = ex.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd połączenia: " + errMsg + Environment.NewLine + ex.StackTrace, EventType.Error);
                }
            }
        }
    }
}
