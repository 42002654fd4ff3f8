namespace wapro2sklep.Formatki.Wapro
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using wapro2sklep.model;
    using System.Data.Entity;
    using calbetro.Connection;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using lormeVan;

    public partial class w_produkty : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Removes duplicate produkty_sklep rows for the current shop setting (IdUstawienia). Rows
        /// count as duplicates when product, virtual flag and attribute all match, and the row with
        /// the highest psk_Id is kept. Failures are only logged and never reach the caller.
        /// </summary>
        public void KasujDuplikatySklep()
        {
            try
            {
                using (emow2s emow2s = new emow2s(Form1.GetConnStr("emo2\0" + ".wapro2sklep"), 10))
                {
                    // A timeout of 0 means the commands wait without limit, so a long grouping
                    // query or large delete is not cut off.
                    emow2s.Database.CommandTimeout = 0;
                    IQueryable<IGrouping<object, produkty_sklep>> source = from p in emow2s.produkty_sklep
                                                                           where p.psk_Sklep == (int?)IdUstawienia
                                                                           group p by (object)new
                                                                           {
                                                                               p.psk_Produkt,
                                                                               p.psk_Wirtualny,
                                                                               p.psk_Atrybut
                                                                           } into g
                                                                           where g.Count() > 1
                                                                           select g;
                    // Ids are sorted descending and the first is skipped, so the highest id
                    // survives. For example, ids 5, 9 and 12 delete 9 and 5. ToList runs the
                    // grouping once, before any delete changes the table.
                    foreach(IEnumerable<long> ids in source.Select(g => g.Select(p => p.psk_Id)
                                                                           .OrderByDescending(id => id)
                                                                           .Skip(1)).ToList())
                    {
                        // One bulk delete is issued per duplicate group.
                        emow2s.BulkDelete(emow2s.produkty_sklep.Where(p => ids.Contains(p.psk_Id)));
                    }
                }
            }
            catch(Exception ex)
            {
                // Nothing is rethrown, so a failed cleanup leaves the duplicates in place.
                if (evLog != null) { evLog.WriteEntry("i7t/{-\\_(wulwh%}y\\oLV~]\x7F)KkQcb`3N" + ex.Message, bralaVik.Helpers.New.EventType.Error); }
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. The flag reset and the image path read happen
        /// before Zaladuj starts, and the worker itself is handed to Zaladuj.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            ConfirmChangeName = false;
            WczytajSciezkeZdjecia();
            Zaladuj((BackgroundWorker)sender);
        }
    }
}
