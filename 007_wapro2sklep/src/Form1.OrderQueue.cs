/*
 * Finds queued order ids that are ready to process for one setting. The first transaction closes
 * the setting's open queue entries whose matching order (doc type 1) or document (other types)
 * already exists from the last 14 days. It then takes the open, unblocked entries with the
 * requested type and state dated after now minus `minutes`, one row per OrderID. A second pass
 * drops ids that already have a processing record, are not positive, or were already added. Any
 * exception is logged, and whatever ids were collected up to that point are returned.
 */
#pragma warning disable CA1416
using DocumentFormat.OpenXml.Office2010.Excel;
using ixraLio;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep{
    public partial class Form1:Form{
        #region System

        public List<int> AddOrderToQueue(int ustawienieId, int typeDoc, string state, int minutes) {
            List<int> result = new List<int>();

            try {
                List<int> queues = new List<int>();

                // A CommandTimeout of zero makes commands wait with no time limit.
                using (emow2s context = new emow2s(GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~675182998 ^ -675179383), 10))) {
                    context.Database.CommandTimeout = 0;
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted
                    })) {
                        // The connection is opened inside the scope so that it enlists in the
                        // ambient transaction and the closing updates and the final select share
                        // it.
                        context.Database.Connection.Open();

                        // Only orders and documents dated within the last 14 days can close a
                        // queue entry. For example, an order placed 20 days ago leaves its entry
                        // open.
                        DateTime uDate = DateTime.Now.AddDays(-14);
                        // The queue OrderID is cast to long? so that it can be joined to the
                        // order's lz_IdSklepu.
                        var queueUpdate = context.Queues.Where(x => x.Setting == ustawienieId && (x.DocType == 1) && (x.Ended == false || x.Ended == null)).Join(context.zamowienia.Where(x => x.lz_Sklep == ustawienieId && x.lz_Data > uDate), q => (long?)q.OrderID, o => o.lz_IdSklepu, 
                            (queue, order) => new {
                                queue,
                                order
                            }).ToList();
                        // Entries of every type other than 1 are closed by a matching document's
                        // dok_ShopOrderID instead of by an order.
                        var queueUpdateDoc = context.Queues.Where(x => x.Setting == ustawienieId && (x.DocType != 1) && (x.Ended == false || x.Ended == null)).Join(context.Documents.Where(x => x.doc_SklepId == ustawienieId && x.dok_Date > uDate), q => (long?)q.OrderID, o => o.dok_ShopOrderID, 
                            (queue, order) => new {
                                queue,
                                order
                            }).ToList();
                        if (queueUpdate.Count > 0) {
                            List<queue> update = new List<queue>();
                            foreach (var item in queueUpdate) {
                                item.queue.Ended = true;
                                item.queue.EndedDate = DateTime.Now;
                                update.Add(item.queue);
                            }
                            // The bulk update runs only when there are matches. It writes Ended
                            // and EndedDate for all matched entries in one call.
                            context.BulkUpdate(update);
                        }
                        // Sets the recency cutoff for the select below. With minutes = 30, only
                        // entries dated in the last half hour are picked.
                        DateTime rDate = DateTime.Now.AddMinutes(-1 * minutes);
                        if (queueUpdateDoc.Count > 0) {
                            List<queue> update = new List<queue>();
                            foreach (var item in queueUpdateDoc) {
                                item.queue.Ended = true;
                                item.queue.EndedDate = DateTime.Now;
                                update.Add(item.queue);
                            }
                            context.BulkUpdate(update);
                        }
                        // Runs after both bulk updates, so entries just closed there are
                        // excluded; grouping yields each OrderID once.
                        queues = context.Queues.Where(x => x.Setting == ustawienieId && x.Block == false && x.DocType == typeDoc && x.State == state && x.Date > rDate && (x.Ended == null || x.Ended == false)).GroupBy(x => x.OrderID.Value).Select(x => x.Key).ToList();
                        // Commits the closing updates. Without this call the scope rolls them back
                        // when it is disposed.
                        scope.Complete();
                    }
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    })) {
                        if (queues.Count > 0) {
                            foreach (int item in queues) {
                                // Any existing processing record for this setting, type and number
                                // excludes the id.
                                var docMgx = context.Document_Processings.Where(x => x.proc_SklepId == ustawienieId && x.proc_TypeId == typeDoc && x.proc_NumberId == item).FirstOrDefault();
                                int errIn = result.Where(x => x == item).Count();
                                // Ids of zero or below are never returned.
                                if (docMgx == null && errIn == 0 && item > 0) {
                                    result.Add(item);
                                }
                            }
                        }
                    }
                }
            } catch (Exception e) {
                // The caller receives the ids gathered before the failure, or an empty list.
                evLog().WriteEntry(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2051852660 ^ 2051858494) + e.Message, bralaVik.Helpers.New.EventType.Error);
            }
            return result;
        }

        #endregion
    }
}
