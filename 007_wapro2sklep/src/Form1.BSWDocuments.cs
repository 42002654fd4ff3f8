/*
 * Reconciles documents reported by the BSW service with a local store database. GetBSWDocs uses
 * the API key from the license configuration of one setting to ask the service for recent
 * documents. CheckBSWDocs takes such a list and keeps the documents whose store matches recent
 * local orders or documents of that setting. For those it closes or records queue rows and
 * confirms them back to the service in one bulk call. Both methods read the configuration the same
 * way, with the module user, the setting id and the emow2s connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.ServiceProcess;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.formatki;
using ixraLio.objekty;
using System.Transactions;
using wapro2sklep.model;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the input with repeated documentIDs dropped, keeping first occurrences. On any
        /// exception it logs the message and returns the input. The cutoff comes from days: with
        /// days = 7, only local rows dated after now minus seven days take part in the match.
        /// </summary>
        public static List<BSWDoc> CheckBSWDocs(List<BSWDoc> input, int IdUstawienia, int typeDoc, int days, EventLogHelper evLog, bool errLog)
        {
            
            var data = new
            {
                IdUstawienia,
                typeDoc
            };
            List<BSWDoc> retList = new List<BSWDoc>();
            List<BSWDoc> rret = new List<BSWDoc>();
            try
            {

                // The context is disposed at the end of this block, after the queue lookups and
                // the bulk insert that use it.
                using (var context = new emow2s(GetConnStr("emow2s", 10)))
                {
                    DateTime rDate = DateTime.Now.AddDays(-1 * days);
                    // typeDoc 1 matches against zamowienia and types 2 and 3 against Documents.
                    // Any other value leaves rret empty, so no queue rows or confirmations follow.
                    // The join compares ZwSklep text with the store id as text, so a document
                    // appears once per matching local row. GroupBy then keeps one copy per
                    // documentID, carrying only that id.
                    if (data.typeDoc == 1)
                        rret = (from r in input
                                join z in context.zamowienia.Where(x => x.lz_Sklep == data.IdUstawienia
                                    && x.lz_Data > rDate) on r.ZwSklep equals z.lz_Sklep.ToString()
                                select new BSWDoc() { documentID = r.documentID })
                                .GroupBy(d => d.documentID).Select(g => g.First())
                                .ToList();
                    else if (data.typeDoc == 2 || data.typeDoc == 3)
                        rret = (from r in input
                                join z in context.Documents.Where(x => x.doc_SklepId == data.IdUstawienia
                                    && x.dok_Date > rDate) on r.ZwSklep equals z.doc_SklepId.ToString()
                                select new BSWDoc() { documentID = r.documentID })
                                .GroupBy(d => d.documentID).Select(g => g.First())
                                .ToList();


                    // If no configuration is found for the setting, apiKey keeps its initial value
                    // and every bulk document carries it.
                    var apiKey = string.Empty;
                    var config = firma_licencja.GetConfig(uLicencjaModule("MODULE_NAME").User, data.IdUstawienia, GetConnStr("emow2s", 10));
                    if (config != null)
                        apiKey = config.API;
                    var listQueues = new List<queue>();
                    var listQueuesToAdd = new List<queue>();
                    var docs = new List<BulkDocument>();
                    
                    foreach (var r in rret)
                    {
                        
                        docs.Add(new BulkDocument() { ApiKey = apiKey, DocumentId = r.documentID, TypeDoc = data.typeDoc });
                        var docId = 0;
                        // A documentID that does not parse as an integer leaves docId at 0, so the
                        // lookup and any new queue row use OrderID 0.
                        int.TryParse(r.documentID, out docId);
                        // Only open rows of this document type are found, meaning Ended is null or
                        // false. If there are any, each gets remove(). Otherwise a new row,
                        // already ended, unblocked and with no unlock date, is queued for
                        // insertion.
                        var rQ = context.Queues.Where(q => q.OrderID == docId && q.DocType == data.typeDoc && (q.Ended == null || q.Ended == false)).ToList();
                        if (rQ.Count > 0)
                        {
                            rQ.ForEach(r1 => r1.remove());
                        }
                        else
                            listQueuesToAdd.Add(new queue()
                            {
                                Block =false,
                                Date=DateTime.Now,
                                DocType=data.typeDoc,
                                Ended=true,
                                EndedDate=DateTime.Now,
                                OrderID=docId,
                                Setting = data.IdUstawienia,
                                State = string.Empty,
                                UnlockDate = null


                        });

                        if (errLog)
                            evLog.WriteEntry(string.Format("W API (CheckBSWDocs) zablokowano wysyłkę zamówienia dla dokumentu {0} - prawdopodobnie nie ma sms-a ani maila", r.documentID),
                                        r.documentID, EventType.Warning);
                    }
                    if (listQueues.Any())
                        context.BulkUpdate(listQueues);
                    // New queue rows are stored before the service confirmation, so they remain
                    // whatever ConfirmBWS reports.
                    if(listQueuesToAdd.Any())
                        context.BulkInsert(listQueuesToAdd);
                    var err = string.Empty;
                    if (docs.Count > 0)
                    {
                        // An empty err or the text OK counts as success. Only then, with errLog
                        // set, are the returned statuses listed.
                        var rBulk = BSW.ConfirmBWS(docs, ref err);
                        if (!string.IsNullOrEmpty(err) && err != "OK")
                        {
                            evLog.WriteEntry(string.Format("W API (CheckBSWDocs) zablokowano wysyłkę zamówienia. Błąd: {0}", err), EventType.Error);
                        }
                        else if (errLog)
                            evLog.WriteEntry(string.Format("W API (CheckBSWDocs) rBulk jest pusty oraz Błąd jest pusty zwracam listę: {0}{1}",
                                Environment.NewLine, string.Join("; ", rBulk.Select(r => string.Format("DocId: {0}, Status: {1}", r.DocumentId, r.Error ? "ERROR" : "OK")))),
                                        EventType.Warning);
                        if (rBulk != null && rBulk.Count > 0)
                        {

                            foreach (var r in rBulk)
                            {
                                if (errLog)
                                    evLog.WriteEntry(string.Format("API - ustawiono Bulk id {0} na block? {1}", r.DocumentId, r.Error? "TAK" : "NIE"),
                                        r.DocumentId, EventType.Warning);
                            }
                        }
                    }

                    if (input.Count > 0)
                    {
                        foreach (var i in input)
                        {
                            // retList only ever gains items from input, so input A, B, A yields A,
                            // B.
                            if (retList.Where(r => r.documentID == i.documentID).Count() == 0)
                            {
                                if (errLog)
                                    evLog.WriteEntry(string.Format("W API (CheckBSWDocs) Usunięto dokument {0} z wysyłki. Przypisany sklep nie istnieje lub zamówienia zostały zablokowane w bazie. Prawdopodbnie nie mozlie wysłać SMS", i.documentID), i.documentID, EventType.Warning);
                                retList.Add(i);
                            }
                                
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                evLog.WriteEntry("W API (CheckBSWDocs) Wystąpił błąd:" + ex.Message, EventType.Exception);
                // Hands back the caller's own list object.
                retList = input;
            }
            return retList;
        }

        /// <summary>
        /// Returns an empty list when the setting has no configuration. Otherwise it returns the
        /// CheckDocsBWS result, and the error text from that call is not used.
        /// </summary>
        public List<BSWDoc> GetBSWDocs(int ustawienieId, int typeDoc, int days)
        {
            List<BSWDoc> retList = new List<BSWDoc>();
            var config = firma_licencja.GetConfig(uLicencjaModule("MODULE_NAME").User, ustawienieId, GetConnStr("emow2s", 10));
            if (config != null)
            {
                var err = string.Empty;
                retList = BSW.CheckDocsBWS(config.API, typeDoc, days, ref err);
            }
            return retList;
        }
    }
}
