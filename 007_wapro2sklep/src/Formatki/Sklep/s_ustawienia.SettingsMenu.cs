/*
 * Fills the settings form's controls from the product, SMTP and multi-database settings, and
 * handles the menu actions of the settings grid. ZaladujWieleStanow reads the linked servers for
 * IdUstawienia into the shared dbServers field. It then calls ZaladujListeBaz, which lists the
 * databases on each server and ticks those named in the semicolon-separated StanWieleBaz string,
 * using sprWieleBaz. The add, delete and load handlers rebuild the MDI parent's title from its
 * dash-separated parts and set ChangeSklepId. Add and load also set ReloadRegistry, close every
 * other MDI child and then close this form, so the caller can pick up the changed selection.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP.baza;
using Microsoft.Win32;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.Properties;
using wapro2sklep.model;
using sklepy = ixraLio.ERP.baza.sklepy;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Copies the two feature flags and the FTP path and HTTP address from uProdukty into their
        /// controls; nothing is written back here.
        /// </summary>
        private void ZaladujCechy()
        {
            chkCechyPolaDodatkowe.Checked = uProdukty.CechyPolaDodatkowe;
            chkTabeleDodatkowe.Checked = uProdukty.CechyTabeleDodatkowe;
            txtCechyFTPSciezka.Text = uProdukty.CechyFTP;
            txtCechyHTTP.Text = uProdukty.CechyHTTP;
        }

        /// <summary>
        /// Copies the SMTP settings into the text boxes and check boxes; the numeric port is shown
        /// as text.
        /// </summary>
        private void ZaladujSMTP()
        {
            txtHost.Text = uSMTP.Host;
            txtUser.Text = uSMTP.User;
            txtPwd.Text = uSMTP.Pwd;
            txtMail.Text = uSMTP.Mail;
            txtTo.Text = uSMTP.To;
            txtPort.Text = uSMTP.Port.ToString();
            chkSMTPSSL.Checked = uSMTP.SMTPSSL;
            chkSMTPTLS.Checked = uSMTP.SMTPTLS;
            chkSMTPInnyPriorWysylkiEmail.Checked = uSMTP.InnyPriorytetWysylkiEmail;
        }

        /// <summary>
        /// Needs dbServers to be filled first, which ZaladujWieleStanow does, and an open context.
        /// It adds one row per database name returned by the query, either for each linked server
        /// or once for the default server.
        /// </summary>
        private void ZaladujListeBaz(emow2s dc)
        {
            ListViewItem lvItem;
            string StanWieleBaz = uProdukty.StanWieleBaz;

            foreach (ListViewItem item in lVStanyWieleBaz.Items) { lVStanyWieleBaz.Items.Remove(item); }

            // With linked servers, one query runs per server; with none, a single query runs
            // against the connection as configured.
            if (dbServers.Count > 0)
            {
                foreach (ServerLocation dbServer in dbServers)
                {
                    string query = calbetro.Connection.Queries.Wapro;

                    // For a linked server, the DATABASE_LIST placeholder is replaced by a query
                    // over that server's master sysdatabases. The name is wrapped in brackets with
                    // "]" doubled, so "SRV]1" becomes [SRV]]1] and stays one identifier. A server
                    // with server_id 0 runs the query text unchanged.
                    if (dbServer.server_id > 0)
                        query = query.Replace("DATABASE_LIST", $"SELECT name FROM [{dbServer.data_source?.Replace("]", "]]")}].MASTER.dbo.sysdatabases");

                    // Each result row is read as a single string column, the database name.
                    List<string> wapro2sklepModels = dc.Database.SqlQuery<string>(query).ToList();

                    foreach (string item in wapro2sklepModels)
                    {
                        string wapro2sklepName = item;
                        string serverSource = wapro2sklep.Properties.Settings.Default.sqlServer;

                        // For a linked server the shown name is prefixed with the data source,
                        // such as "SRV2.BAZA" for server SRV2 and database BAZA. That prefixed
                        // form is what must appear in StanWieleBaz for the row to be ticked. Other
                        // rows use the bare name and the sqlServer setting as their source.
                        if (dbServer.server_id  > 0)
                        {
                            wapro2sklepName = $"{dbServer.data_source}.{item}";
                            serverSource = dbServer.data_source;
                        }

                        // The item's own text is left empty, so the name and the source become the
                        // second and third columns.
                        lvItem = new ListViewItem();
                        lvItem.SubItems.Add(wapro2sklepName);
                        lvItem.SubItems.Add(serverSource);

                        if (sprWieleBaz(wapro2sklepName, StanWieleBaz)) { lvItem.Checked = true; }

                        lVStanyWieleBaz.Items.Add(lvItem);
                    }
                }
            }
            else
            {
                string bazyQuery = calbetro.Connection.Queries.Wapro;
                List<string> wapro2sklepModels = dc.Database.SqlQuery<string>(bazyQuery).ToList();

                foreach (string item in wapro2sklepModels)
                {
                    string serverSource = wapro2sklep.Properties.Settings.Default.sqlServer;

                    lvItem = new ListViewItem();
                    lvItem.SubItems.Add(item);
                    lvItem.SubItems.Add(serverSource);

                    if (sprWieleBaz(item, StanWieleBaz)) { lvItem.Checked = true; }

                    lVStanyWieleBaz.Items.Add(lvItem);
                }
            }
        }

        /// <summary>
        /// The _sklepId argument is not read; every query here filters by the IdUstawienia field
        /// instead.
        /// </summary>
        private void ZaladujWieleStanow(int _sklepId)
        {
            try
            {
                using (emow2s dc = new emow2s(ConnEmo.ConnectionString))
                {
                    // IdUstawienia is an int, so interpolating it yields only digits. The result
                    // is stored in dbServers, which ZaladujListeBaz reads afterwards.
                    string get_servers = $"SELECT id, data_source, user_name, password, provider FROM s_serwery_polaczone WHERE s_ustawienia_sklep_id = {IdUstawienia}";
                    dbServers = dc.Database.SqlQuery<ServerLocation>(get_servers).ToList();

                    // When no connected servers are stored for this setting, any linked_servers
                    // rows tied to it are bulk-deleted.
                    if (dbServers.Count == 0)
                    {
                        List<linked_server> linkedServers = dc.linked_servers.Where(x => x.linked_Setting == IdUstawienia).ToList();
                        dc.BulkDelete(linkedServers);
                    }

                    // The servers grid is bound to a filtered copy that holds only entries with
                    // server_id 0.
                    rGVServers.DataSource = dbServers.Where(x => x.server_id == 0).ToList();

                    ZaladujListeBaz(dc);
                }

                // A new ToolTip is created on each call to attach the hint to the database list.
                ToolTip tt = new ToolTip();
                tt.SetToolTip(lVStanyWieleBaz, "Zaznacz, aby wykonać synchronizację oraz pobranie danych ofert wyłącznie z konkretnego WAPRO. Dostęp do okna jest możliwy poprzez Baza MS SQL > Synchronizacja danych > Wapro, Polska, AVams.");
            }
            catch (Exception ex)
            {
                // Any failure in the queries or the list filling ends up here. The list may then
                // be only partly filled.
                MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only on an exact, case-sensitive match with one of the semicolon-separated
        /// tokens. For example, "A;B" matches "B" but not "b" or "A;B". An empty setting splits
        /// into one empty token, so only an empty name would match.
        /// </summary>
        private bool sprWieleBaz(string _mag, string _BazyUstawienie)
        {
            bool _search = false;
            string[] tokens;
            string seperator;
            char c_seperator;

            seperator = ";";
            c_seperator = Convert.ToChar(seperator);
            tokens = _BazyUstawienie.Split(c_seperator);

            foreach (string s in tokens)
                if (s == _mag) return true;

            return _search;
        }

        /// <summary>
        /// Opens the new-setting dialog and does nothing unless it closes with OK.
        /// </summary>
        private void dodajNoweUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sklep_ust ust = new sklep_ust(Form1.GetConnStr(10), Form1.GetConnStr("", 10));
            if (ust.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            // Splits the parent title on '-' and needs at least three parts, or indexing throws.
            // For "App - X - Firma" the parts are "App ", " X " and " Firma", giving "App -  Firma
            // - Nowa" for a new setting named Nowa.
            string[] okno = this.MdiParent.Text.Split(Convert.ToChar("-"));
            string zm = okno[2] + " - " + ust.Nazwa;
            this.MdiParent.Text = okno[0].ToString().Trim() + " - " + zm;
            MessageBox.Show(this, "Nowe ustawienie zostało dodane.", "Zapisano", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.ChangeSklepId = ust.ChangeSklepId;
            this.ReloadRegistry = true;

            // Closes all MDI children except those named s_ustawienia, then closes this form
            // itself.
            foreach (Form item in this.MdiParent.MdiChildren)
            {
                if (item.Name != "s_ustawienia")
                    item.Close();
            }
            this.Close();
        }

        private void usuńUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool act = false;

            // Deletion needs exactly one selected row and more than one row in total, so the last
            // remaining setting cannot be removed.
            if (dGVustawienia.SelectedRows.Count == 1 && dGVustawienia.Rows.Count > 1)
            {
                try
                {
                    foreach (GridViewRowInfo row in dGVustawienia.SelectedRows)
                    {
                        if (MessageBox.Show(this, "Czy chcesz usunąć ustawienie " + row.Cells["Nazwa"].Value.ToString() + "?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            int id = 0;
                            // If the Id cell does not parse, id stays 0 and that value is passed
                            // to Usun.
                            int.TryParse(row.Cells["Id"].Value.ToString(), out id);
                            sklepy _sklep = new sklepy(ConnEmoStr);
                            _sklep.Id = id;
                            if (_sklep.Usun())
                            {
                                act = true;
                                MessageBox.Show(this, "Ustawienie zostało usunięte.", "Zapisano", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(this, _sklep.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // The grid is reloaded whether or not anything was deleted, so the checks
                    // below see the new row count.
                    ZaladujUstawienia();
                    if (act)
                    {
                        // After a deletion, the first remaining row becomes the active setting and
                        // its name goes into the title; the loop stops after that one row.
                        if (dGVustawienia.Rows.Count > 0)
                        {
                            foreach (GridViewRowInfo row in dGVustawienia.Rows)
                            {
                                int id = 0;
                                int.TryParse(row.Cells["Id"].Value.ToString(), out id);
                                ChangeSklepId = id;
                                string[] okno = this.MdiParent.Text.Split(Convert.ToChar("-"));
                                string zm = okno[2] + " - " + row.Cells["Nazwa"].Value.ToString();
                                this.MdiParent.Text = okno[0].ToString().Trim() + " - " + zm;
                                break;
                            }
                        }
                        else
                        {
                            // With no settings left, the active id becomes 0 and the title shows
                            // "Brak" in place of a setting name.
                            this.ChangeSklepId = 0;
                            string[] okno = this.MdiParent.Text.Split(Convert.ToChar("-"));
                            string zm = okno[2] + " - " + "Brak";
                            this.MdiParent.Text = okno[0].ToString().Trim() + " - " + zm;

                            MessageBox.Show("Brak ustawień baz danych SQL i WAPRO. " +
                                "Proszę określić ustawienia za pomocą zakładki 'Ustawienia' menu.",
                                "Brak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
        {
                // Reached when the selection is not exactly one row or the grid has one row or
                // fewer. A single row gets the "one setting required" message; any other case is
                // reported as nothing selected.
                if (dGVustawienia.Rows.Count == 1)
                {
                    MessageBox.Show(this, "Aplikacja wymaga jednego ustawienia sklepu. Nie usunięto ustawienia.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "Nie zaznaczono żadnego ustawienia.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// After the user confirms, loads the selected setting. It sets ChangeSklepId from the Id
        /// cell, sets Form1.Reload and ReloadRegistry, updates the title the same way the add
        /// handler does, closes the other MDI children and then this form.
        /// </summary>
        private void załadujUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dGVustawienia.SelectedRows.Count == 1)
            {
                GridViewRowInfo row = dGVustawienia.SelectedRows.FirstOrDefault();

                if (MessageBox.Show(this, "Czy chcesz załadować ustawienie o nazwie " + row.Cells["Nazwa"].Value.ToString() + "?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    string walidacja;
                    walidacja = string.Empty;
                    int id = 0;
                    int id2 = 0;
                    int.TryParse(row.Cells["Id"].Value.ToString(), out id);
                    int.TryParse(row.Cells["SklepId"].Value.ToString(), out id2);
                    ChangeSklepId = id;
                    Form1.Reload = true;
                    string[] okno = this.MdiParent.Text.Split(Convert.ToChar("-"));
                    string zm = okno[2] + " - " + row.Cells["Nazwa"].Value.ToString();
                    this.MdiParent.Text = okno[0].ToString().Trim() + " - " + zm;
                    if (walidacja != string.Empty)
                    {
                        MessageBox.Show(this, walidacja, "Walidacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, "Ustawienia zostały załadowane", "Zapisano", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ReloadRegistry = true;
                        foreach (Form item in this.MdiParent.MdiChildren)
                        {
                            if (item.Name != "s_ustawienia")
                                item.Close();
                        }
                        this.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "Nie zaznaczono żadnego ustawienia.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only unlocks the Nazwa cell of the single selected row for editing; nothing is saved
        /// here.
        /// </summary>
        private void aktualizujUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dGVustawienia.SelectedRows.Count == 1)
            {
                foreach (GridViewRowInfo row in dGVustawienia.SelectedRows)
                {
                    row.Cells["Nazwa"].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Saves the edited row. A Domyslne value of "1" counts as default, and only then is
        /// Domyslne() called, before Zmien(). A failure in either step is shown but does not stop
        /// the later steps.
        /// </summary>
        private void dGVustawienia_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int id;
            string nazwa = string.Empty;
            bool domyslne = dGVustawienia.Rows[e.RowIndex].Cells["Domyslne"].Value.ToString() == "1" ? true : false;

            int.TryParse(dGVustawienia.Rows[e.RowIndex].Cells["Id"].Value.ToString(), out id);

            try
            {
                nazwa = dGVustawienia.Rows[e.RowIndex].Cells["Nazwa"].Value.ToString();
                ixraLio.ERP.baza.sklepy sklep = new sklepy(ConnEmoStr);
                sklep.Id = id;
                sklep.Webserwis = string.Empty;
                sklep.Nazwa = nazwa;
                // Webserwis is always sent as empty text with the name and the default flag.
                sklep.Default = domyslne;                

                if (domyslne && !sklep.Domyslne())
                {
                    MessageBox.Show(this, sklep.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (!sklep.Zmien())
                {
                    MessageBox.Show(this, sklep.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                sklep.GetId(nazwa);

                string valid = string.Empty;

                if (valid != string.Empty)
                {
                    MessageBox.Show(this, valid, "Walidacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both the success and the error paths, so the grid always shows the stored
            // values again.
            ZaladujUstawienia();
        }

        private void cbZamKat_DropDown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the company settings dialog only for the setting currently in use (id equal to
        /// IdUstawienia). It passes the name, the connection string and the id to
        /// s_ustawienia_firmy and shows it modally.
        /// </summary>
        private void zmieńFirmęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dGVustawienia.SelectedRows.Count == 1)
            {
                string nazwa = String.Empty;
                int id = 0;

                foreach (GridViewRowInfo row in dGVustawienia.SelectedRows)
                {
                    int.TryParse(row.Cells["Id"].Value.ToString(), out id);
                    nazwa = row.Cells["Nazwa"].Value.ToString();
                }

                // Any other selected setting, or one whose Id cell does not parse to the current
                // id, is refused with an error.
                if (id == IdUstawienia)
                {
                    s_ustawienia_firmy s_firma = new s_ustawienia_firmy()
                    {
                        Nazwa = nazwa,
                        ConnStr = ConnEmoStr,
                        Id = id
                    };
                    s_firma.ShowDialog();
                }
                else
                {
                    MessageBox.Show(this, "Nie można załadować ustawienia ERP.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Nie zaznaczono żadnego ustawienia.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
