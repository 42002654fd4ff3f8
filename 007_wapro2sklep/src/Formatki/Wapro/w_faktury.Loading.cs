/*
 * Builds the document list for the invoice-sending form from two databases, running on a
 * background worker. zaladujFaktury reads the shop's export rows, status map and processing
 * records, then runs a configured SQL query for candidate documents. It then narrows that result
 * step by step: selection mode, shop status, warehouse, order link, duplicate and
 * already-processed checks, payment type. Along the way it fills in shop statuses, WZ links and
 * delivery details. GetOrderNumber and GetAdditionalDetails are small lookups that return a
 * default object instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Windows.Forms;

using bralaVik;
using bralaVik.Rejestry.Helpers;
using bralaVik.Helpers;
using lormeVan.Get.Query;

using wapro2sklep.model;
using Telerik.WinControls;
using lormeVan.Set.Zamowienia;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_faktury : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Fills lDocuments, lAdresyDostawy, lDocExport, lStatusMap and lKosztyDostawy as fields,
        /// so callers read results from the form rather than a return value; the _bw worker is not
        /// used inside the method.
        /// </summary>
        private void zaladujFaktury(BackgroundWorker _bw)
        {
            try
            {
                // Both lists are reset on every call, so a failed or filtered-out run leaves them
                // empty or partly filled rather than holding the previous load.
                lAdresyDostawy = new List<AdresDostawy>();
                lDocuments = new List<Documents>();
                List<Document_Processing> documentProcessings = new List<Document_Processing>();
                //wczytuje rekordy z tabeli documents_export i status_mapa
                using (var wdb = new emow2s(Form1.GetConnStr(DbSet.emow2s, 10)))
                {
                    // Export rows, status mappings with a positive shop status, and processing
                    // records are all limited to the current shop (IdUstawienia) and used later in
                    // this method.
                    lDocExport = wdb.documents_export.Where(x => x.doce_Sklep == (int?)IdUstawienia).ToList();
                    lStatusMap = wdb.status_mapa.Where(x => x.statm_Sklep == (int?)IdUstawienia && x.statm_StatusSklep > 0).Select(x => new MapStatus()
                    {
                        Status = x.statm_StatusProgram,
                        ShopStatus = x.statm_StatusSklep,
                        StatusSKU = x.status_program.statpro_Symbol,
                        TypeStatus = x.statm_Typ
                    }).ToList();
                    documentProcessings = wdb.Document_Processings.Where(x => x.proc_SklepId == IdUstawienia).ToList();
                }


                // The payment filter stays empty, meaning no restriction, when the list is empty
                // or contains the SPPNON value; otherwise the ids are joined into an SQL IN
                // clause, e.g. ["3","7"] gives " AND (d.dok_PlatterId IN (3, 7)) ".
                string paymentFilter = string.Empty;
                List<string> invoicePaymentIds = uProdukty.SendInvoicePayment;
                if (invoicePaymentIds.Count > 0 && !invoicePaymentIds.Contains(lormeVan.Get.Consts.Consts.SPPNON))
                {
                    paymentFilter = string.Format(" AND (d.dok_PlatterId IN ({0})) ", string.Join(", ", invoicePaymentIds));
                }

                // The configured query template receives five positional arguments: {0} shop id,
                // {1} empty string, {2} InvoicesFromBefore, {3} the payment filter and {4} company
                // id, so the template's placeholders must follow this order.
                string query = string.Format(ConfigurationManager.GetWartosc(this.IdProgramu, bralaVik.Consts.Consts.kPodgladDok), new object[]
                {
                    IdUstawienia,
                    string.Empty,
                    InvoicesFromBefore,
                    paymentFilter,
                    IdFirma
                });

                query += lormeVan.Get.Consts.Consts.PrzedpSerwisStd;

                // This connection uses the GetConnStr(10) overload, not the emow2s database set
                // used for the export tables.
                using (var wdb = new emow2s(Form1.GetConnStr(10)))
                {
                    // A timeout of 0 lets the document query run without a time limit.
                    wdb.Database.CommandTimeout = 0;
                    List<Documents> tmp = wdb.Database.SqlQuery<Documents>(query).ToList();
                    List<Documents> listFV = new List<Documents>();
                    List<Documents> listRP = new List<Documents>();

                    // When NotSent is set, rows whose Sent column is "NOT SENT" are dropped before
                    // any selection below.
                    if (NotSent)
                    {
                        tmp.RemoveAll(x => x.Sent == "NOT SENT");
                    }
                    if (lDocExport.Count > 0)
                    {
                        // Only documents with a documents_export row for this shop are kept.
                        lDocuments = tmp
                            .Join(lDocExport.Where(x => x.doce_Sklep == IdUstawienia), documents => documents.dok_Id, dokeExport => dokeExport.doce_Document, (documents, dokeExport) => new
                            {
                                Documents = documents,
                                doce_export = dokeExport
                            }).Select(x => new Documents()
                            {
                                dok_Id = x.Documents.dok_Id,
                                PlatterId = x.Documents.PlatterId,
                                dok_Typ = x.Documents.dok_Typ,
                                dok_NrPelny = x.Documents.dok_NrPelny,
                                dok_PodmiotPelnaNazwa = x.Documents.dok_PodmiotPelnaNazwa,
                                dok_DokumentIdPowiazanego = x.Documents.dok_DokumentIdPowiazanego,
                                Sent = x.Documents.Sent,
                                RP = x.Documents.RP,
                                EmailData = x.Documents.EmailData,
                                dok_NaleznoscOplacona = x.Documents.dok_NaleznoscOplacona,
                                dok_NaleznoscOplaconaWaluta = x.Documents.dok_NaleznoscOplaconaWaluta,
                                dok_DataWystawienia = x.Documents.dok_DataWystawienia,
                                dok_DataDostawy = x.Documents.dok_DataDostawy,
                                dok_Uwagi = x.Documents.dok_Uwagi,
                                dok_WalutaRozliczeniowa = x.Documents.dok_WalutaRozliczeniowa,
                                dok_RazemBruttoPoRabacieWRozliczeniach = x.Documents.dok_RazemBruttoPoRabacieWRozliczeniach,
                                dok_RazemNettoPoRabacieWRozliczeniach = x.Documents.dok_RazemNettoPoRabacieWRozliczeniach,
                                StatusWapro = x.Documents.StatusWapro,
                                Symbol = x.Documents.Symbol,
                                MagId = x.Documents.MagId,
                                Email = x.Documents.Email,               
                                OrderDeliveryDate = x.Documents.OrderDeliveryDate
                            }).ToList();
                        // Once the export table drives the selection, the SendOnly flags are
                        // cleared so later code does not apply them as well.
                        SendOnlyInvoice = false;
                        SendOnlyEmail = false;
                        SendOnlyReceipt = false;
                        SendOnlyReceiptEmail = false;
                    }
                    else
                    {
                        // With no export rows, documents are chosen only by the SendOnly flags; if
                        // none is set, lDocuments stays empty. The email variants select
                        // already-sent rows ("YES") and the plain variants select unsent ones
                        // ("NOT SENT").
                        if (SendOnlyInvoice || SendOnlyEmail || SendOnlyReceipt || SendOnlyReceiptEmail)
                        {
                            if (SendOnlyInvoice || SendOnlyEmail)
                            {
                                if (SendOnlyEmail)
                                {
                                    listFV = tmp.Where(x => x.Sent == "YES").ToList();
                                }
                                else
                                {
                                    listFV = tmp.Where(x => x.Sent == "NOT SENT").ToList();
                                }
                            }
                            if (SendOnlyReceipt || SendOnlyReceiptEmail)
                            {
                                if (SendOnlyReceiptEmail)
                                {
                                    listRP = tmp.Where(x => x.RP == "YES").ToList();
                                }
                                else
                                {
                                    listRP = tmp.Where(x => x.RP == "NOT SENT").ToList();
                                }
                            }
                            // Receipts are added before invoices, and a row matching both lists is
                            // added twice.
                            lDocuments.AddRange(listRP);
                            lDocuments.AddRange(listFV);
                        }
                    }
                    // The form's tmp field, not the local query result, decides whether every
                    // document is tagged for the final removal step.
                    if (this.tmp)
                    {
                        lDocuments.ForEach(x => x.dok_Uwagi += " [CHECK] ");
                    }
                    // Only documents linked to another document get a shop status. The status
                    // starts as Zarejestrowany and becomes Kompletowany when the completion check
                    // reports Complete. The first matching map entry then supplies StatusSklep.
                    // Without a match or with a null shop status, StatusSklep keeps its earlier
                    // value.
                    foreach (Documents dr in lDocuments.Where(x => x.dok_DokumentIdPowiazanego > 0))
                    {
                        int typeStatus = (int)Documents.StatusDokumentu.Zarejestrowany;
                        WFMAG.CompleteOrder compleOrder = WFMAG.KompletacjaZamowienia(dr.dok_Id, 1, false, false, dr.dok_MagId, string.Empty, dr.dok_MagId, new List<WFMAG.CheckTowar>(), null, null, ConnStr);
                        if (compleOrder != null)
                        {
                            if (compleOrder.Complete)
                            {
                                typeStatus = (int)Documents.StatusDokumentu.Kompletowany;
                            }
                        }
                        MapStatus statusMap = lStatusMap.Where(x => x.Status == typeStatus).FirstOrDefault();
                        if (statusMap != null)
                        {
                            if (statusMap.ShopStatus != null)
                            {
                                dr.StatusSklep = statusMap.ShopStatus;
                            }
                        }
                    }
                    // The warehouse filter compares MagId with the shop id IdUstawienia.
                    if (uProdukty.SendDocOnlyCurrentWarehouse)
                    {
                        lDocuments = lDocuments.Where(x => x.MagId == IdUstawienia).ToList();
                    }
                    // Only documents whose shop status is above 1 remain, which usually means
                    // those given a status in the loop above.
                    if (uProdukty.SendDocOnlyShopStatus)
                    {
                        lDocuments = lDocuments.Where(x => x.StatusSklep > 1).ToList();
                    }
                    if (uProdukty.SendDocOnlyRelatedToOrders)
                    {
                        lDocuments = lDocuments.Where(x => x.Email != 0).ToList();
                    }
                    // Documents sharing the same Email value are reduced to the first one in list
                    // order. For example, three documents with Email 42 leave only the first.
                    // Group members skip the processing check below because of the continue.
                    List<Documents> lTmp = new List<Documents>();
                    foreach (Documents key in this.lDocuments)
                    {
                        List<Documents> sameEmail = this.lDocuments.Where(x => x.Email == key.Email).ToList();
                        if (sameEmail.Count > 1)
                        {
                            bool isFirst = true;
                            using (List<Documents>.Enumerator enumerator = sameEmail.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    Documents item = enumerator.Current;
                                    if (!isFirst)
                                    {
                                        lTmp.Add(item);
                                    }
                                    isFirst = false;
                                }
                                // Skips the type-16 processing check for documents that belong to
                                // a shared-Email group.
                                continue;
                            }
                        }
                        // A type-16 document that already has a Document_Processing row for its id
                        // is removed.
                        if (key.dok_Typ == 16 && documentProcessings.Where(x => x.proc_NumberId == key.dok_Id).Count() > 0)
                        {
                            lTmp.Add(key);
                        }
                    }
                    // Removal is deferred until after the loop because lDocuments is being
                    // enumerated; an item listed twice in lTmp is simply not found on the second
                    // Remove.
                    if (lTmp.Count > 0)
                    {
                        foreach (Documents item in lTmp)
                        {
                            lDocuments.Remove(item);
                        }
                    }
                    // Each type-330 document is linked to the first type-7 document whose RP
                    // column equals its full number. The search uses the unfiltered query result,
                    // so that WZ can be one dropped from lDocuments.
                    var invList = lDocuments.Where(x => x.dok_Typ == 330).ToList();
                    if (invList.Count > 0)
                    {
                        foreach (Documents inv in invList)
                        {
                            Documents wz = tmp.Where(x => x.dok_Typ == 7 && x.RP == inv.dok_NrPelny).FirstOrDefault();
                            if (wz != null)
                            {
                                inv.WZId = wz.dok_Id;
                                inv.WZNumer = wz.dok_NrPelny;
                            }
                        }
                    }
                    // Only documents without a MagId get delivery details; their ids are joined
                    // into the configured address query.
                    List<Documents> ownList = lDocuments.Where(x => x.MagId == null).ToList();
                    if (ownList.Count > 0)
                    {
                        query = string.Format(ConfigurationManager.GetWartosc(0, bralaVik.Consts.Consts.kZapytanieTemplate), string.Join(", ", ownList.Select(x => x.dok_Id)));
                        lAdresyDostawy = wdb.Database.SqlQuery<AdresDostawy>(query, new object[] { 1 }).ToList();

                        // Delivery method and pickup point are copied from the first address row
                        // with the same order id; the phone is overwritten only when the row has a
                        // non-empty one.
                        foreach (Documents doc in ownList)
                        {
                            AdresDostawy ad = lAdresyDostawy.Where(x => x.ID_ZAMOWIENIA == doc.dok_Id).FirstOrDefault();
                            if (ad != null)
                            {
                                doc.SposobDostawy = ad.SposobDostawy;
                                doc.PunktOdbioru = ad.KOD_PUNKTU;
                                if (!String.IsNullOrEmpty(ad.Telefon))
                                {
                                    doc.Telefon = ad.Telefon;
                                }
                            }

                        }
                    }
                }

                // Delivery costs are loaded per shop from the configured "kaKosztyDostaway" query
                // and kept for later use by the form.
                using (var wdb = new emow2s(Form1.GetConnStr(DbSet.emow2s, 10)))
                {
                    query = string.Format(ConfigurationManager.GetWartosc(0, "kaKosztyDostaway"), IdUstawienia);
                    lKosztyDostawy = wdb.Database.SqlQuery<KosztyDostawy>(query, new object[] { 1 }).ToList();
                }

                // With the invoice module on and a non-empty print-type list, only documents whose
                // PlatterId is in that list are kept; a null or empty list keeps all.
                if (EnableModuleInvoice)
                {
                    if (uProdukty.InvoicePrintTypes != null)
                    {
                        if (uProdukty.InvoicePrintTypes.Count > 0)
                        {
                            lDocuments = lDocuments.Where(x => uProdukty.InvoicePrintTypes.Contains(x.PlatterId)).ToList();
                        }
                    }
                }
                // This runs last, so documents tagged [CHECK] still go through status mapping and
                // delivery lookups before they are removed. A document with a null dok_Uwagi is
                // kept.
                lDocuments = lDocuments.Where(x => x.dok_Uwagi == null || !x.dok_Uwagi.Contains("[CHECK]")).ToList();
            }
            catch (Exception ex)
            {
                // Any failure stops loading at that point, sets errMsg for the caller and, if an
                // event log exists, records the message and stack trace; fields filled so far keep
                // their values.
                this.errMsg = "Inner Error Load.";
                if (evLog != null)
                    evLog.WriteEntry($"{ex.Message}{Environment.NewLine}{ex.StackTrace}", EventLogEntryType.Error);
            }
        }
        /// <summary>
        /// Returns ID null and an empty order number when no order row exists for this shop and
        /// document id, and ID -1 when the lookup throws, so callers can tell "not found" from
        /// "failed".
        /// </summary>
        private ShopOrderNumber GetOrderNumber(int id)
        {
            ShopOrderNumber shopOrderNumber = new ShopOrderNumber()
            {
                ID = null,
                OrderNumber = string.Empty
            };
            try
            {
                using (var wdb = new emow2s(Form1.GetConnStr(DbSet.emow2s, 10)))
                {
                    // The row is matched by both shop id and document id, so the same document id
                    // under another shop is not returned.
                    zamowienia zamowienia1 = wdb.zamowienia.Where(x => x.lz_Sklep == (int?)IdUstawienia && x.lz_Zamowienie == (int?)id).FirstOrDefault<zamowienia>();
                    if (zamowienia1 != null)
                    {
                        shopOrderNumber.ID = zamowienia1.lz_IdSklepu;
                        shopOrderNumber.OrderNumber = zamowienia1.lz_NumerSklepu;
                    }
                }
            }
            catch (Exception ex)
            {
                shopOrderNumber.ID = -1L;
            }
            return shopOrderNumber;
        }

        /// <summary>
        /// Returns the warehouse ids of the newest order_additional_details row for the given order
        /// number. It leaves an empty object when no row exists and sets both ids to 0 on error.
        /// </summary>
        private OrderAdditionalDetails GetAdditionalDetails(string numerZamowienia)
        {
            OrderAdditionalDetails orderAdditionalDetails = new OrderAdditionalDetails() { };

            try
            {
                using (var wdb = new emow2s(Form1.GetConnStr(10)))
                {
                    // Sorting by orad_Id descending makes FirstOrDefault pick the most recently
                    // inserted row when an order number occurs more than once.
                    string sql = "select orad_WarehouseId[WarehouseId], orad_WarehouseWZId[WarehouseWZId]" +
                                 Environment.NewLine +
                                 "from order_additional_details" +
                                 Environment.NewLine +
                                 "where orad_OrderNumber = @orderNumber" +
                                 Environment.NewLine +
                                 "order by orad_Id desc";

                    // The order number is passed as the @orderNumber parameter rather than
                    // formatted into the SQL text.
                    OrderAdditionalDetails order = wdb.Database.SqlQuery<OrderAdditionalDetails>(sql, new SqlParameter("orderNumber",numerZamowienia)).FirstOrDefault<OrderAdditionalDetails>();
                    if (order != null)
                    {
                        orderAdditionalDetails.WarehouseId = order.WarehouseId;
                        orderAdditionalDetails.WarehouseWZId = order.WarehouseWZId;
                    }
                }
            }
            catch (Exception ex)
            {
                orderAdditionalDetails.WarehouseId = 0;
                orderAdditionalDetails.WarehouseWZId = 0;
            }

            return orderAdditionalDetails;
        }
    }
}
