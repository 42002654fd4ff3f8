/*
 * Finds one shop's recent orders that are unfulfilled, not deleted, not from a marketplace and
 * have no matching shop document, then runs warehouse completion on each through the WFMAG
 * routine. Orders that complete have their shop order id added to
 * parametryLiniiPolecen.ReprocessOrderIDs. Progress is logged only when uProdukty.ErrorLogCmd is
 * set, while an exception stops the remaining orders and is always logged as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace wapro2sklep
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // <summary>
        // Pobiera zamówienia utworzone w ciągu ostatnich <paramref name="days"/> dni, które nie zostały skompletowane (lz_CanBeFulfilled = false), nie zostały usunięte (lz_Usunieto = false), nie pochodzą z marketplace i nie mają jeszcze dokumentu sklepu, i wykonuje dla nich kompletację zamówienia.
        // </summary>
        public void ReprocessIncompleteOrders(int UstawieniaId, string ConnStr, int magazyn, int days)
        {
            try
            {
                var errors = new List<int>();
                // The context is disposed when the try block ends, including on an exception.
                using var w2s = new model.emow2s(GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-387688264 << 2 ^ -1550749696), 10));
                // The cutoff is the current local time minus days, so days = 7 keeps orders dated
                // within the last week, whatever the variable name says.
                var sixtyDaysAgo = DateTime.Now.AddDays(-days);
                // The group join with DefaultIfEmpty and d == null keeps only orders whose
                // lz_IdSklepu matches no document of this shop. A null or zero lz_MarketPlace both
                // count as non-marketplace.
                var zamowienia = (from z in w2s.zamowienia
                                  where z.lz_Sklep == UstawieniaId
                                        && (z.lz_MarketPlace == 0 || z.lz_MarketPlace.HasValue == false)
                                        && z.lz_Usunieto == false
                                        && z.lz_CanBeFulfilled == false
                                        && z.lz_Data >= sixtyDaysAgo
                                  join d in w2s.Documents.Where(x => x.doc_SklepId == UstawieniaId) on z.lz_IdSklepu equals d.dok_ShopOrderID into docs
                                  from d in docs.DefaultIfEmpty()
                                  where d == null
                                  select z).ToList();
                // With nothing to process, a warning is optionally logged and the method returns
                // early.
                if (zamowienia.Count == 0)
                {
                    if (uProdukty.ErrorLogCmd)
                    {
                        evLog().WriteEntry(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-231003887 ^ -231010779), bralaVik.Helpers.New.EventType.Warning);
                    }
                    return;
                }
                foreach (model.zamowienia z in zamowienia)
                {
                    // A null lz_Zamowienie is passed as 0, and magazyn is used for both warehouse
                    // arguments.
                    var res = lormeVan.Set.Zamowienia.WFMAG.KompletacjaZamowienia(z.lz_Zamowienie.GetValueOrDefault(), 1, false, false, magazyn, string.Empty,
                                magazyn, new List<lormeVan.Set.Zamowienia.WFMAG.CheckTowar>(), null, null, ConnStr);
                    if (res.Complete)
                    {
                        if (uProdukty.ErrorLogCmd)
                        {
                            evLog().WriteEntry(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(16809506 ^ 16800232), z.lz_Zamowienie, z.lz_NumerERP), bralaVik.Helpers.New.EventType.Warning);
                        }
                        // The value is cast to int before it is queued.
                        parametryLiniiPolecen.ReprocessOrderIDs.Add((int)z.lz_IdSklepu.Value);
                        // Skips the failure log below.
                        continue;
                    }
                    if (uProdukty.ErrorLogCmd)
                    {
                        evLog().WriteEntry(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-503875849 ^ -1895312855 ^ 1861258376), z.lz_Zamowienie, z.lz_NumerERP), bralaVik.Helpers.New.EventType.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged regardless of ErrorLogCmd, with the exception message appended.
                evLog().WriteEntry($"{SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(103661264 << 2 ^ 414634996)}{ex.Message}", bralaVik.Helpers.New.EventType.Error);
            }
        }
    }
}
