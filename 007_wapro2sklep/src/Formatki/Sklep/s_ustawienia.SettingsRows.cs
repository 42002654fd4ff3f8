/*
 * Event handlers and helpers for a settings form. Edits in its grids are written to the database
 * through a new emow2s context opened for each lookup, and caught exceptions are written to evLog
 * only when it is set. A shop row edit copies the name and default flag back to the database. When
 * that shop becomes the default, the flag is cleared on all other shops and the grid is rebound.
 * Feature and table grid rows are passed to ZmianaCechy, and the discount customer grid is turned
 * into a pipe-delimited string on uProdukty. Message templates load into the editors on selection
 * and are saved by a button, and checkbox handlers keep paired options consistent.
 * KategoriaDomyslna builds a category lookup table from XML fetched through kategorie, and
 * rekurencja2 supplies each category's ancestor names.
 */
namespace wapro2sklep.Formatki.Sklep
{
    using bralaVik.Helpers;
    using bralaVik.Rejestry.Helpers;
    using ixraLio.Eksport;
    using ixraLio.Eksport.Interface.GetDane;
    using SpiceLogic.WinHTMLEditor.WinForm;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using wapro2sklep.model;
    using kategorie = ixraLio.Eksport.kategorie;
    using statusy = wapro2sklep.model.statusy;

    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Only the first row in NewItems is handled; any other rows reported by the same
        /// notification are ignored.
        /// </summary>
        private void dGVustawienia_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // Both values are declared outside the try and the using block, so the grid can be
            // rebound after the context has been disposed.
            var updateDefaulgrid = false;
            var Lsklepy = new List<sklepy>();
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var wiersz = e.NewItems[0] as GridViewDataRowInfo;
                    if (wiersz != null)
                    {
                        // An empty or non-integer s_Id cell throws on this cast and ends in the
                        // catch below, which only logs it.
                        int id = (int)wiersz.Cells["s_Id"].Value;

                        using (emow2s db = new emow2s(ConnEmoStr))
                        {
                            sklepy sklep;
                            sklep = db.sklepy.Where(s => s.s_Id == id).FirstOrDefault();
                            if (sklep != null)
                            {
                                if (!string.IsNullOrEmpty(wiersz.Cells["s_Id"].Value?.ToString()))
                                {

                                    sklep.s_Nazwa = wiersz.Cells["Nazwa"].Value.ToString();

                                    // A null s_Default cell is stored as false.
                                    sklep.s_Default = wiersz.Cells["s_Default"].Value != null ? (bool)wiersz.Cells["s_Default"].Value : false;

                                    db.SingleUpdate(sklep);

                                    // For example, ticking default on shop 3 saves shop 3 with
                                    // true, then clears the flag on every shop whose s_Id is not
                                    // 3, leaving shop 3 as the only default.
                                    if ((bool)sklep.s_Default)
                                    {
                                        updateDefaulgrid = true;
                                        // This update runs against the database by query rather
                                        // than through entities loaded into the context, so the
                                        // reload below is needed to see its result.
                                        db.sklepy.Where(s => s.s_Id != id).UpdateFromQuery(s => new sklepy { s_Default = false });
                                    }

                                    if (updateDefaulgrid)
                                    {
                                        // The full list is reloaded after the bulk update so the
                                        // grid shows the cleared flags on the other shops.
                                        Lsklepy = db.sklepy.ToList<sklepy>();
                                    }
                                }
                            }
                            else
                            {
                                // When no record matches the id, the user is warned only if the
                                // row has a name; an unnamed row passes silently.
                                if (!string.IsNullOrEmpty(wiersz.Cells["s_Nazwa"].Value?.ToString()))
                                {
                                    MessageBox.Show("Brak wiersza, skontaktuj się z supportem programu WAPRO2Sklep i opisz sytuację, prześlij zrzut ekranu oraz definicję nowego sklepu!", "BRAK WIERSZA W DEFINICJI SKLEPÓW", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Błąd w DGVsklepy_RowsChanged: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }

            // Rebinding happens only when a shop was made default; Lsklepy then holds the list
            // loaded inside the context.
            if (updateDefaulgrid)
            {
                dGVustawienia.DataSource = Lsklepy;
            }
        }
        /// <summary>
        /// Parses the id, active flag and attribute flag of the first changed feature row. A failed
        /// parse leaves 0 or false, which is passed on unchanged. A null cell throws on ToString
        /// and is only logged.
        /// </summary>
        private void DgvCechyPolaDodatkowe_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var wiersz = e.NewItems[0] as GridViewDataRowInfo;
                    if (wiersz != null)
                    {
                        Int32 IDCecha = 0;
                        bool bAktywna = false;
                        bool bAtrubut = false;
                        Int32.TryParse(wiersz.Cells["Filtr_ID"].Value.ToString(), out IDCecha);
                        Boolean.TryParse(wiersz.Cells["Aktywna"].Value.ToString(), out bAktywna);
                        Boolean.TryParse(wiersz.Cells["Atrybut"].Value.ToString(), out bAtrubut);

                        ZmianaCechy(IDCecha, bAktywna, bAtrubut);

                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Błąd DgvCechyPolaDodatkowe_RowsChanged: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Works like the feature grid handler but reads the id from tb_Id, so ids from both grids
        /// reach the same ZmianaCechy method.
        /// </summary>
        private void DgvTabeleDodatkowePola_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var wiersz = e.NewItems[0] as GridViewDataRowInfo;
                    if (wiersz != null)
                    {
                        int tabela = 0;
                        bool bAktywna = false;
                        bool bAtrubut = false;
                        int.TryParse(wiersz.Cells["tb_Id"].Value.ToString(), out tabela);
                        bool.TryParse(wiersz.Cells["Aktywna"].Value.ToString(), out bAktywna);
                        bool.TryParse(wiersz.Cells["Atrybut"].Value.ToString(), out bAtrubut);

                        ZmianaCechy(tabela, bAktywna, bAtrubut);
                    }
                }
                catch (Exception ex)
                {

                    if (evLog != null)
                    {
                        evLog.WriteEntry("Błąd DgvTabeleDodatkowePola_RowsChanged: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Any row change rebuilds the whole list from every row of rGVDiscountCustomers, not only
        /// the changed one.
        /// </summary>
        private void RGVDiscountCustomers_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    string Exportto = "|";
                    foreach (GridViewRowInfo wiersz in rGVDiscountCustomers.Rows)
                    {
                        Int32 IDCustomer = 0;
                        bool bAktywna = false;

                        Int32.TryParse(wiersz.Cells["IDCustomer"].Value.ToString(), out IDCustomer);
                        Boolean.TryParse(wiersz.Cells["Aktywna"].Value.ToString(), out bAktywna);

                        if (bAktywna)
                        {
                            // For example, rows 5 active, 7 inactive and 9 active give "|5|9|",
                            // and no active rows leave just "|".
                            Exportto += String.Format("{0}|", IDCustomer);
                        }
                    }

                    // The string replaces the previous value on uProdukty whenever the loop
                    // finishes; an exception in any row leaves the old value in place.
                    uProdukty.ExportCustomersDiscount = Exportto;
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Błąd DgvTabeleDodatkowePola_RowsChanged: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Checking TLS clears and locks SSL, and unchecking TLS unlocks SSL without checking it
        /// again.
        /// </summary>
        private void chkSMTPTLS_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadCheckBox)sender).Checked)
            {
                chkSMTPSSL.Enabled = false;
                chkSMTPSSL.Checked = false;
                return;
            }

            chkSMTPSSL.Enabled = true;
        }

        /// <summary>
        /// Mirror of the TLS handler, so the two encryption options are never both checked through
        /// these handlers.
        /// </summary>
        private void chkSMTPSSL_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadCheckBox)sender).Checked)
            {
                chkSMTPTLS.Enabled = false;
                chkSMTPTLS.Checked = false;
                return;
            }

            chkSMTPTLS.Enabled = true;
        }
        /// <summary>
        /// Copies the four editor fields to every selected status record, so several selected rows
        /// all receive the same texts.
        /// </summary>
        private void rButSaveMsg_Click(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo wiersz in dgKomuniakty.SelectedRows)
            {
                try
                {
                    // Each row gets its own context and SaveChanges, so a failure on one row is
                    // logged and the loop moves on to the next row.
                    using (emow2s db = new emow2s(ConnEmoStr))
                    {
                        var id = (int)wiersz.Cells["st_Id"].Value;
                        statusy status = db.statusy.Where(x => x.st_Id == id).FirstOrDefault();
                        if (status != null)
                        {
                            status.st_Komunikat = txtKomunikat.Text; ;
                            status.st_HTML = wFHEditor.BodyHtml;
                            status.st_msgSMS = txtSMS.Text;
                            status.st_Subject = txtSubject.Text;
                            db.SaveChanges();
                        }
                    }
                }
                catch (Exception ex)
                {

                    if (evLog != null)
                    {

                        evLog.WriteEntry("Błąd w button saveMsg: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the editors from the selected status records; with several rows selected, the
        /// values of the last one remain. Exceptions are not caught here.
        /// </summary>
        private void dgKomuniakty_SelectionChanged(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo wiersz in dgKomuniakty.SelectedRows)
            {
                using (emow2s db = new emow2s(ConnEmoStr))
                {
                    var id = (int)wiersz.Cells["st_Id"].Value;
                    statusy status = db.statusy.Where(x => x.st_Id == id).FirstOrDefault();
                    if (status != null)
                    {
                        txtKomunikat.Text = status.st_Komunikat;
                        wFHEditor.BodyHtml = status.st_HTML;
                        txtSMS.Text = status.st_msgSMS;
                        txtSubject.Text = status.st_Subject;
                    }
                }

            }
        }

        /// <summary>
        /// Splitting components forces the gross order option on and locks it; unchecking only
        /// unlocks it and keeps its current value.
        /// </summary>
        private void chkRozbijSkladniki_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadCheckBox)sender).Checked)
            {
                chkZamBrutto.Enabled = false;
                chkZamBrutto.Checked = true;

                return;
            }

            chkZamBrutto.Enabled = true;
        }

        /// <summary>
        /// The table always starts with the row "Wszystkie produkty" under Id 0, stored as text
        /// because the Id column is a string. One row then follows for each category read from the
        /// XML.
        /// </summary>
        private DataTable KategoriaDomyslna()
        {
            DataTable dt = new DataTable("P_kategoria");
            dt.Columns.Add("Id", typeof(string));
            dt.Columns.Add("Name", typeof(string));

            DataRow dr = dt.NewRow();
            dr["Id"] = 0;
            dr["Name"] = "Wszystkie produkty";
            dt.Rows.Add(dr);
            try
            {
                XmlDocument doc = new XmlDocument();
                kategorie kategorie = new kategorie("1", IdUstawienia, uWebserwis, uProdukty, ConnEmoStr, null);
                // If the fetch reports failure, the table holds only the default row.
                bool result = kategorie.PobierzXML(out doc);

                if (result)
                {
                    XmlNode dokument = doc.SelectSingleNode("//DataPacket");
                    try
                    {
                        // Two XML layouts are accepted: categories under /Emo/Start/Categories
                        // first, and direct /Start/Category nodes when the first query finds none.
                        XmlNodeList nodKategorie = doc.SelectNodes("/Emo/Start/Categories/Category");
                        if (nodKategorie == null || nodKategorie.Count == 0)
                        {
                            nodKategorie = doc.SelectNodes("/Start/Category");
                        }

                        if (nodKategorie.Count > 0)
                        {
                            foreach (XmlNode nKategoria in nodKategorie)
                            {
                                try
                                {
                                    String kategoria = String.Empty;
                                    int categoryId = 0;
                                    int.TryParse(nKategoria.Attributes["categoryId"].Value.ToString(), out categoryId);
                                    int parentId = 0;
                                    int.TryParse(nKategoria.Attributes["parentId"].Value.ToString(), out parentId);

                                    // A category with an id of 0 or less, an unparseable id, or
                                    // itself as parent gets no path prefix.
                                    if (categoryId > 0 && parentId != categoryId)
                                    {
                                        ArrayList sciezka = new ArrayList();

                                        // sciezka is filled from this category up towards the
                                        // root, so the loop reads it backwards to write the prefix
                                        // starting at the root.
                                        rekurencja2(categoryId, ref sciezka, nodKategorie);

                                        for (int i = ((sciezka.Count > 0) ? sciezka.Count : 0); i > 0; i--)
                                        {
                                            kategoria += sciezka[i - 1].ToString() + " >> ";
                                        }
                                    }

                                    // A node without a name attribute throws here. Only the catch
                                    // below handles it, and that catch reads the same attribute
                                    // again.
                                    kategoria += nKategoria.Attributes["name"].Value.ToString();

                                    var row = dt.NewRow();
                                    row["Id"] = nKategoria.Attributes["categoryId"].Value.ToString();
                                    row["Name"] = kategoria;
                                    dt.Rows.Add(row);
                                }
                                catch (Exception ex)
                                {

                                    if (evLog != null)
                                    {
                                        evLog.WriteEntry("Błąd podczas kategorii: " + nKategoria.Attributes["name"].Value.ToString() + " przypisana do " + ex.Message, EventLogEntryType.Error);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                        {
                            evLog.WriteEntry("Błąd KategoriaDomyslna: " + ex.Message, EventLogEntryType.Error);
                        }
                    }
                }

                // The sort applies to the table's DefaultView and its bindings; rows keep their
                // insertion order in dt.Rows.
                dt.DefaultView.Sort = "name";
                // AcceptChanges marks all added rows as unchanged, so the table reports no pending
                // changes.
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd KategoriaDomyslna: " + ex.Message, EventLogEntryType.Error);
                }
            }



            return dt;
        }

        /// <summary>
        /// Appends the name of the category whose id equals slave, then recurses to its parent. The
        /// walk stops when the parent id is 0 or less, equals the category's own id, or matches no
        /// node.
        /// </summary>
        public void rekurencja2(int slave, ref ArrayList _nazwa, XmlNodeList nodKategorie)
        {
            try
            {
                foreach (XmlNode nKategoria in nodKategorie)
                {
                    int categoryId = 0;
                    int.TryParse(nKategoria.Attributes["categoryId"].Value?.ToString(), out categoryId);

                    if (categoryId == slave)
                    {
                        _nazwa.Add(nKategoria.Attributes["name"].Value.ToString());
                        int parentId = 0;
                        int.TryParse(nKategoria.Attributes["parentId"].Value.ToString(), out parentId);

                        // For example, category 3 with parent 2, and 2 with parent 0, adds the
                        // name of 3 and then of 2, and stops there.
                        if (parentId > 0 && parentId != categoryId)
                        {
                            // This cap breaks parent cycles: with 4 pointing to 5 and 5 pointing
                            // to 4, names alternate until the list holds 21 entries, then the
                            // chain is logged and the walk returns.
                            if (_nazwa.Count > 20)
                            {
                                if (evLog != null)
                                {
                                    evLog.WriteEntry("Błąd w rekurencji z parentId: " + String.Join("|", _nazwa.ToArray()), EventLogEntryType.Error);
                                }
                                return;
                            }

                            rekurencja2(parentId, ref _nazwa, nodKategorie);
                        }
                        // Only the first node with a matching id is used; later duplicates are
                        // ignored.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd w rekurencji parentId", EventLogEntryType.Error);
                }
            }
        }
    }
}
