/*
 * Reads the document numbers of type 2 or 7 documents for the shop set in IdUstawienia. It narrows
 * them by a single order, else by a list of orders, else by a start date, in that order of
 * precedence.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using wapro2sklep;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class sklep_invoice : RadForm
    {
        /// <summary>
        /// When non-null, this single order overrides both OneOrderIDs and the date passed to
        /// GetInvoices.
        /// </summary>
        public int? OneOrderID = null;

        List<long> GetInvoices(DateTime dateOrder)
        {
            // Filled by the query below; if the query throws, the exception reaches the caller.
            List<long> invoices = new List<long>();
            try
            {
                using (emow2s emow2s = new emow2s(Form1.GetConnStr("<connection-string>", 10)))
                {
                    // With OneOrderID null and OneOrderIDs empty, the dateOrder filter applies,
                    // and documents dated exactly at dateOrder are included.
                    invoices = OneOrderID != null
                        ? emow2s.Documents.Where(a => (a.doc_TypeId == 2 || a.doc_TypeId == 7) && a.doc_SklepId == IdUstawienia && a.dok_ShopOrderID == OneOrderID).Select(a => a.dok_NumberId).ToList()
                        : OneOrderIDs.Count > 0
                            ? emow2s.Documents.Where(a => (a.doc_TypeId == 2 || a.doc_TypeId == 7) && a.doc_SklepId == IdUstawienia && OneOrderIDs.Contains((int)a.dok_ShopOrderID)).Select(a => a.dok_NumberId).ToList()
                            : emow2s.Documents.Where(a => (a.doc_TypeId == 2 || a.doc_TypeId == 7) && a.doc_SklepId == IdUstawienia && a.dok_Date >= dateOrder).Select(a => a.dok_NumberId).ToList();
                }
            }
            catch (Exception) { throw; }

            // The list is empty when no document matches.
            return invoices;
        }
    }
}
