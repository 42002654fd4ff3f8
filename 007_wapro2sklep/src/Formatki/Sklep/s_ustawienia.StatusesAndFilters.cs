/*
 * Loads and maintains the shop's order statuses, tags and product filters for the settings form. A
 * button click starts a background worker, and its DoWork runs DownloadStatus. DownloadStatus
 * fetches statuses through ixraLio.Eksport.statusy and syncs them into the emow2s statusy table
 * for IdUstawienia, leaving the results in fields. RunWorkerCompleted then binds lShopStatus and
 * lShopTags to the combo and checked-list controls on the UI thread and restores saved choices
 * from uProdukty. LadowanieFiltra fills the producer, supplier and category filter lists, and the
 * two grid handlers send a changed include flag to a stored procedure.
 */
using bralaVik;
using bralaVik.Helpers.New;
using Telerik.WinControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Returns a width that fits the longest display text among the combo column's items, and
        /// never less than minWidth. Example: with minWidth 80, a text measuring 70.4 gives 70 + 24
        /// = 94, so 94 is returned.
        /// </summary>
        private int MierzSzerokoscKolumnyCombo(Telerik.WinControls.UI.GridViewComboBoxColumn col, System.Drawing.Graphics g, System.Drawing.Font font, int minWidth)
        {
            int maxWidth = minWidth;
            try
            {
                // A BindingSource is itself enumerable, so it is tried first, then any
                // IEnumerable; any other DataSource returns minWidth unchanged.
                System.Collections.IEnumerable itemsSource = col.DataSource as System.Windows.Forms.BindingSource;
                if (itemsSource == null) itemsSource = col.DataSource as System.Collections.IEnumerable;
                if (itemsSource == null) return maxWidth;

                string displayMember = col.DisplayMember;
                foreach (var item in itemsSource)
                {
                    string text = string.Empty;
                    // Text is chosen in order: the DataRowView column named by DisplayMember, then
                    // a public property of that name found by reflection, then ToString when
                    // DisplayMember is empty. If the property does not exist, the text stays empty
                    // and the item is not measured.
                    if (item is System.Data.DataRowView drv && !string.IsNullOrEmpty(displayMember))
                    {
                        // For linked data, DataRowView
                        text = drv[displayMember] != null ? drv[displayMember].ToString() : string.Empty;
                    }
                    else if (!string.IsNullOrEmpty(displayMember))
                    {
                        // Plain collections with DisplayMember (e.g. anonymous types)
                        var pi = item.GetType().GetProperty(displayMember);
                        if (pi != null)
                        {
                            var val = pi.GetValue(item, null);
                            text = val != null ? val.ToString() : string.Empty;
                        }
                    }
                    else
                    {
                        text = item != null ? item.ToString() : string.Empty;
                    }

                    if (!string.IsNullOrEmpty(text))
                    {
                        // Adds 24 pixels of padding to the measured width; the cast truncates the
                        // fraction.
                        int w = (int)g.MeasureString(text, font).Width + 24;
                        if (w > maxWidth) maxWidth = w;
                    }
                }
            }
            catch { }
            // Any exception during enumeration or measuring is swallowed, so the widest width
            // found so far, or minWidth, is returned.
            return maxWidth;
        }

        private void LadowanieSilnikow()
        {
            // Major, Minor and Build of the running assembly select a version-specific library
            // path, with Major used both as the folder and as the first version part. Example:
            // version 3.5.12 gives ".../r3/ixraLio/v3.5.12.dll".
            System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            ixraLio.Eksport.getEngine.GetAndSave(String.Format("https://s0.updates.example/webs/r{0}/ixraLio/v{0}.{1}.{2}.dll", v.Major.ToString(), v.Minor.ToString(), v.Build.ToString()), new ixraLio.Eksport.getEngine.Wejscie
            {
                App = "wapro2sklep",
                SoftID = 13,
                ConnStr = ConnEmoStr,
                uLicencja = uLicencja
            });
        }

        private void LadowanieFiltra()
        {
            // Opens the context with ConnStr, while DownloadStatus uses ConnEmoStr.
            using (emow2s emow2s = new emow2s(this.ConnStr))
            {
                // Shared template: {0} is the select with its join, {1} and {2} are parameter
                // names, and {3} is the filter type literal (1 for producers, 2 for suppliers).
                // The where clause tests Filtr columns, so only items that have a Filtr row for
                // this shop and company are returned.
                string sql = "{0} where f.fl_Sklep = {1} and f.fl_Firma = {2} and fl_Typ = {3} order by f.fl_Nazwa";

                string query = String.Format(sql,
                    "select f.fl_Filtr, f.fl_Firma, f.fl_Sklep, p.Kod as Nazwa, f.fl_Typ, false as fl_Flag from [produc] p left outer join Filtr f on f.fl_Filtr=p.nrkodu",
                    "@sklep",
                    "@firma",
                    1
                    );

                // SqlQuery<Filtr> maps the result columns by name onto Filtr, and fl_Flag always
                // comes back false.
                lFiltrProducerItems = emow2s.Database.SqlQuery<Filtr>(query, new SqlParameter("@sklep", IdUstawienia), new SqlParameter("@firma", FirmaId)).ToList();

                query = String.Format(sql,
                    "select f.fl_Filtr, f.fl_Firma, f.fl_Sklep, d.dostnazwa as Nazwa, f.fl_Typ, false as fl_Flag from [dost] d left outer join Filtr f on f.fl_Filtr=d.nrdost",
                    "@sklep",
                    "@firma",
                    2
                    );

                lFiltrSupplierItems = emow2s.Database.SqlQuery<Filtr>(query, new SqlParameter("@sklep", IdUstawienia), new SqlParameter("@firma", FirmaId)).ToList();

                // MapKatAsort picks the category source: either the mapping table in the emow2s
                // database filtered by mag_wyd, or mgtKategorie filtered by mag_Id. Both use
                // filter type 3.
                if (uProdukty.MapKatAsort == true)
                {
                    query = String.Format("select f.fl_Filtr, f.fl_Firma, f.fl_Sklep, p.opis as Nazwa, f.fl_Typ, false as fl_Flag from  emow2s.dbo.mapKategorieAsortymentu p left outer join Filtr f on f.fl_Filtr=p.id where f.fl_Sklep = {0} and f.fl_Firma = {1} and fl_Typ = 3 and p.mag_wyd={2} order by f.fl_Nazwa", "@sklep", "@firma", "@mag");
                }
                else
                {
                    query = String.Format("select f.fl_Filtr, f.fl_Firma, f.fl_Sklep, p.Opis as Nazwa, f.fl_Typ, false as fl_Flag from mgtKategorie p left outer join Filtr f on f.fl_Filtr=p.id where f.fl_Sklep = {0} and f.fl_Firma = {1} and fl_typ = 3 and p.mag_Id={2} order by f.fl_Nazwa", "@sklep", "@firma", "@mag");
                }

                // A null MagDoSklepu is sent as DBNull; under default SQL null comparison the mag
                // filter then matches no row.
                lFiltrCategoryItems = emow2s.Database.SqlQuery<Filtr>(query, new SqlParameter("@sklep", IdUstawienia), new SqlParameter("@firma", FirmaId), new SqlParameter("@mag", (object)uProdukty.MagDoSklepu ?? DBNull.Value)).ToList();
            }
        }

        private void butZaladujStatusy_Click(object sender, EventArgs e)
        {
            // The grid is hidden and the button disabled until RunWorkerCompleted re-enables it.
            // RunWorkerAsync throws if the worker is already busy, so a second click must not
            // reach it.
            dgKomuniakty.Visible = false;
            butZaladujStatusy.Enabled = false;
            rWBMain.StartWaiting();
            bWStatus.RunWorkerAsync();
        }

        private void bWStatus_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread, so DownloadStatus must not touch controls; its results pass
            // to the UI through the lShopStatus and lStatuses fields.
            DownloadStatus();
        }

        public void DownloadStatus()
        {
            try
            {
                ixraLio.Eksport.statusy statuses = new ixraLio.Eksport.statusy("wapro2sklep", IdUstawienia, uWebserwis, uProdukty, ConnEmoStr, null);
                lShopStatus = statuses.GETstatus();
                using (emow2s emow2s = new emow2s(ConnEmoStr))
                {
                    // DeleteStatus is a one-shot request that clears every stored status for this
                    // shop before the resync. It is reset and saved so the clearing happens only
                    // once.
                    if (uProdukty.DeleteStatus == true)
                    {
                        var s = emow2s.statusy.Where(w => w.st_Sklep == IdUstawienia).ToList();
                        emow2s.BulkDelete(s);
                        uProdukty.DeleteStatus = false;
                        uProdukty.Save();
                    }

                    try
                    {
                        // Upsert keyed on st_Sklep and st_SklepId. New rows get empty texts and
                        // every option off, while existing rows only have their name refreshed, so
                        // the user's configuration is kept.
                        foreach (ixraLio.Eksport.Interface.Status.ShopStatus dr in lShopStatus)
                        {
                            var status = emow2s.statusy.Where(w => w.st_Sklep == IdUstawienia && w.st_SklepId == dr.Id).FirstOrDefault();
                            if (status == null)
                                emow2s.SingleInsert(new statusy
                                {
                                    st_Email = string.Empty,
                                    st_HTML = string.Empty,
                                    st_Komunikat = string.Empty,
                                    st_msgSMS = string.Empty,
                                    st_Nazwa = dr.Name,
                                    st_Oddzial = null,
                                    st_Paczki = false,
                                    st_Sklep = IdUstawienia,
                                    st_SklepId = dr.Id,
                                    st_SMS = false,
                                    st_Subject = string.Empty,
                                    st_Termin = false,
                                    st_TerminDni = 0
                                });
                            else
                            {
                                status.st_Nazwa = dr.Name;
                                emow2s.SingleUpdate(status);
                            }
                        }
                        // lStatuses is read before orphans are removed, so it can still include
                        // statuses the shop no longer reports.
                        lStatuses = emow2s.statusy.Where(w => w.st_Sklep == IdUstawienia).ToList();
                        var lStatusesDelete = emow2s.statusy.Where(w => w.st_Sklep == IdUstawienia).ToList();
                        List<model.statusy> lStatusDelete = new List<model.statusy>();

                        // A stored status whose st_SklepId is missing from lShopStatus is
                        // collected for deletion. Example: the shop returns ids 1 and 2 and the
                        // table holds 1, 2 and 5, so 5 is deleted.
                        foreach (statusy d in lStatusesDelete)
                        {
                            if (lShopStatus.Where(w => w.Id == d.st_SklepId).FirstOrDefault() == null)
                                lStatusDelete.Add(d);
                        }

                        if (lStatusDelete.Count > 0)
                            emow2s.BulkDelete(lStatusDelete);
                    }
                    catch (Exception exc)
                    {
                        // Errors are only written to the event log when evLog is set; none reach
                        // the UI. The outer catch also covers GETstatus and context creation.
                        if (evLog != null) evLog.WriteEntry("Brak wymaganych uprawnień do pobrania statusów - " + exc.Message, EventType.Critical);
                    }
                }
            }
            catch (Exception exc)
            {
                if (evLog != null)
                    evLog.WriteEntry("Brak wymaganych uprawnień - " + exc.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, even when DownloadStatus failed and lShopStatus was
        /// not refreshed.
        /// </summary>
        private void bWStatus_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Each control gets its own BindingSource over the shared list, so the current
            // position in one control does not move the others.
            cbTagsInStock.DataSource = new BindingSource(lShopTags, null);
            cbTagsInStock.DisplayMember = "Name";
            cbTagsInStock.ValueMember = "Id";
            // SelectedValue is set after ValueMember, so it is matched against Id.
            cbTagsInStock.SelectedValue = uProdukty.TagInStock;

            cbTagsOutOfStock.DataSource = new BindingSource(lShopTags, null);
            cbTagsOutOfStock.DisplayMember = "Name";
            cbTagsOutOfStock.ValueMember = "Id";
            cbTagsOutOfStock.SelectedValue = uProdukty.TagOutOfStock;

            butZaladujStatusy.Enabled = true;

            cBStatusPrzyjecia.DataSource = new BindingSource(lShopStatus, null);
            cBStatusPrzyjecia.DisplayMember = "Name";
            cBStatusPrzyjecia.ValueMember = "Id";

            cBStatusDownload.DataSource = new BindingSource(lShopStatus, null);
            cBStatusDownload.DisplayMember = "Name";
            cBStatusDownload.ValueMember = "Id";

            cbStatusRemove.DataSource = new BindingSource(lShopStatus, null);
            cbStatusRemove.DisplayMember = "Name";
            cbStatusRemove.ValueMember = "Id";

            cbWithOutOrderUpdate.DataSource = new BindingSource(lShopStatus, null);
            cbWithOutOrderUpdate.DisplayMember = "Name";
            cbWithOutOrderUpdate.ValueMember = "Id";

            cBStatusZakończenia.DataSource = new BindingSource(lShopStatus, null);
            cBStatusZakończenia.DisplayMember = "Name";
            cBStatusZakończenia.ValueMember = "Id";

            // These two combos take a single saved status. The download, update and remove lists
            // are restored below as checked items.
            cBStatusPrzyjecia.SelectedValue = uProdukty.StatusPrzyjecia;
            cBStatusZakończenia.SelectedValue = uProdukty.StatusZakonczenia;

            // Called only after the status controls above are bound to lShopStatus.
            ZaladujMapowanieStatusow();
            
            cbInvoiceChangeStatus.DataSource = new BindingSource(lShopStatus, null);
            cbInvoiceChangeStatus.DisplayMember = "Name";            
            cbInvoiceChangeStatus.ValueMember = "Id";
            cbInvoiceChangeStatus.SelectedValue = uProdukty.InvoiceChangeStatus;

            cbReceiptChangeStatus.DataSource = new BindingSource(lShopStatus, null);
            cbReceiptChangeStatus.DisplayMember = "Name";
            cbReceiptChangeStatus.ValueMember = "Id";
            cbReceiptChangeStatus.SelectedValue = uProdukty.ReceiptChangeStatus;

            // Each item's Value is parsed to an int, giving 0 if parsing fails. The item is
            // checked only if the saved list holds that id exactly once. Example: StatusPobrania
            // {3, 3} leaves item 3 unchecked.
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem i in this.cBStatusDownload.Items)
            {
                var s = 0;
                int.TryParse(i.Value.ToString(), out s);
                if (uProdukty.StatusPobrania.Where(w => w == s).Count() == 1)
                {                    
                    i.Checked = true;
                }                
            }
            
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem i in this.cbWithOutOrderUpdate.Items)
            {
                var s = 0;
                int.TryParse(i.Value.ToString(), out s);
                if (uProdukty.StatusAktualizacji.Where(w => w == s).Count() == 1)
                {                    
                    i.Checked = true;
                }                
            }

            // Of the three saved lists, only StatusRemove is checked for null before use.
            if(uProdukty.StatusRemove != null)
            {
                var col = uProdukty.StatusRemove;
                    foreach (Telerik.WinControls.UI.RadCheckedListDataItem i in this.cbStatusRemove.Items)
                    {
                        var s = 0;
                        int.TryParse(i.Value.ToString(), out s);
                        if (col.Where(w => w == s).Count() == 1)
                        {
                            i.Checked = true;
                        }
                    }
            }

            // The waiting indicator stops only after every control is bound and restored.
            rWBMain.StopWaiting();
        }

        private void dGVfiltrProducentow_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only an edit in column index 2, the include flag, is saved; edits in other columns
            // are ignored.
            if (e.ColumnIndex == 2)
            {
                SqlCommand cmd = null;

                try
                {

                    int Id = 0;
                    bool Typ = false;

                    // The filter id is read from cell f_Typ and the flag from f_Flag. Unparsable
                    // values give 0 or false, and a null cell throws into the catch below.
                    int.TryParse(dGVfiltrProducentow.Rows[e.RowIndex].Cells["f_Typ"].Value.ToString(), out Id);
                    bool.TryParse(dGVfiltrProducentow.Rows[e.RowIndex].Cells["f_Flag"].Value.ToString(), out Typ);

                    // The command uses ConnEmo without opening it, so the connection must already
                    // be open or ExecuteNonQuery throws.
                    cmd = new SqlCommand("F_eksSindeks_UpdateFiltrProducer", ConnEmo);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@fl_Filtr", System.Data.SqlDbType.Int).Value = Id;
                    cmd.Parameters.Add("@fl_Sklep", System.Data.SqlDbType.Int).Value = IdUstawienia;
                    cmd.Parameters.Add("@f_Dolacz", System.Data.SqlDbType.Bit).Value = Typ;
                    // Type 1 marks producer filters, the same type LadowanieFiltra uses for the
                    // producer list.
                    cmd.Parameters.Add("@fl_Typ", System.Data.SqlDbType.Int).Value = 1;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    // Failures are shown modally, and the grid keeps the edited value.
                    MessageBox.Show(this, "Błąd - " + exc.Message, "E-mag na Sklep - Eksport SIN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
        }

        /// <summary>
        /// Same flow as the producer handler: it calls the same stored procedure but writes filter
        /// type 2 for suppliers.
        /// </summary>
        private void dGVfiltrDostawcy_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                SqlCommand cmd = null;

                try
                {

                    int Id = 0;
                    bool Typ = false;

                    int.TryParse(dGVfiltrDostawcy.Rows[e.RowIndex].Cells["f_Typ"].Value.ToString(), out Id);
                    bool.TryParse(dGVfiltrDostawcy.Rows[e.RowIndex].Cells["f_Flag"].Value.ToString(), out Typ);

                    cmd = new SqlCommand("F_eksSindeks_UpdateFiltrProducer", ConnEmo);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@fl_Filtr", System.Data.SqlDbType.Int).Value = Id;
                    cmd.Parameters.Add("@fl_Sklep", System.Data.SqlDbType.Int).Value = IdUstawienia;
                    cmd.Parameters.Add("@f_Dolacz", System.Data.SqlDbType.Bit).Value = Typ;
                    // Type 2 matches the supplier query in LadowanieFiltra.
                    cmd.Parameters.Add("@fl_Typ", System.Data.SqlDbType.Int).Value = 2;                    
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Błąd - " + exc.Message, "E-mag na Sklep - Eksport SIN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
        }
    }
}
