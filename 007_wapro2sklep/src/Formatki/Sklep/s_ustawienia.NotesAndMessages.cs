/*
 * Handles the shop settings form's grid and button events and writes each edit to the database as
 * it is made. Ticking a category filter row calls a stored procedure on the shared ConnEmo
 * connection. Moving a note up or down swaps its position with a neighbour through ChangeOrdering,
 * which then reloads and rebinds the notes grid. ZapiszSMS and ZaladujSMS copy SMS settings
 * between the form controls and the uSMS object, and the test button saves them before sending.
 * Edits to a sales rep's e-mail or phone are saved through a new emow2s context each time, and one
 * checkbox locks another.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using wapro2sklep.model;
using System.Web;
using System.Data.Linq;
using bralaVik.Rejestry.Helpers;
using bralaVik.Helpers;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        //categories

        private void dGVfiltrGrupa_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in column index 2 reach the database; edits to any other column of this
            // grid are ignored here.
            if (e.ColumnIndex == 2)
            {
                try
                {
                    int gId = 0;
                    bool check = false;
                    // If the cell text is not numeric, gId stays 0 and is still sent. A null cell
                    // value makes ToString throw, and the catch below reports it.
                    int.TryParse(dGVfiltrGrupa.Rows[e.RowIndex].Cells[nameof(Filtr.Id)].Value.ToString(), out gId);
                    // bool.TryParse accepts "True" or "False" in any letter case. Any other text
                    // leaves check false, so the procedure receives 0 for @value.
                    bool.TryParse(dGVfiltrGrupa.Rows[e.RowIndex].Cells[nameof(Filtr.Enable)].Value.ToString(), out check);

                    // The command runs on the shared ConnEmo connection without opening it, so
                    // ConnEmo must already be open. Otherwise ExecuteNonQuery throws and the error
                    // goes to the message box below.
                    SqlCommand cmd = new SqlCommand("emo_ustawGrupy", ConnEmo);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@idGrupaWapro", SqlDbType.Int).Value = gId;
                    cmd.Parameters.Add("@sklepId", SqlDbType.Int).Value = IdUstawienia;
                    cmd.Parameters.Add("@value", SqlDbType.Bit).Value = check;
                    cmd.Parameters.Add("@tp", SqlDbType.Int).Value = 3;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception egrclk)
                {
                    // The error is shown to the user and not rethrown, so the grid stays editable
                    // after a failed save.
                    MessageBox.Show(this, "Wystąpił błąd:\r\n" + egrclk.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
        }

        //uwagi

        private void butUpUwagi_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used, even when several rows are selected.
            if (dGVuwagi.SelectedRows.Count > 0)
            {
                GridViewRowInfo info = dGVuwagi.SelectedRows[0];

                int order = 0;
                int id = 0;

                // If the cell text cannot be parsed, order and id stay 0. With order 0 the up move
                // is refused by the check below.
                int.TryParse(info.Cells["order"].Value.ToString(), out order);
                int.TryParse(info.Cells["id"].Value.ToString(), out id);

                int newOrder = order - 1;

                // Position 1 is the top of the list. For example, order 3 calls ChangeOrdering(id,
                // 3, 2), while order 1 only shows the end-of-list message.
                if (order > 1)
                {
                    ChangeOrdering(id, order, newOrder);
                }
                else
                {
                    MessageBox.Show(this, "Nie można posuwać w górę w obecnej kolejności.", "Koniec listy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Musisz najpierw kogoś zaznaczyć.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Swaps two notes of the current shop (IdUstawienia). The selected note takes newOrder,
        /// and whichever note of the same shop holds newOrder takes oldOrder. For example, moving
        /// the note at 3 up gives it 2, and the note that was at 2 gets 3. Both lookups are limited
        /// to IdUstawienia, so notes of other shops are never touched.
        /// </summary>
        private void ChangeOrdering(int id, int oldOrder, int newOrder)
        {
            try
            {
                using (emow2s ew = new emow2s(ConnEmoStr))
                {
                    #region FIND 1ST
                    var u1st = (from u in ew.uwagi
                                where (u.u_Id == id && u.u_Sklep == IdUstawienia)
                                select u).FirstOrDefault();

                    // If no note matches both the id and the shop, u1st stays null and no position
                    // is assigned to it.
                    if (u1st != null)
                    {
                        u1st.u_Kolejnosc = newOrder;
                    }
                    #endregion
                    #region FIND 2ND

                    var u2nd = (from u in ew.uwagi
                                where (u.u_Sklep == IdUstawienia && u.u_Kolejnosc == newOrder)
                                select u).FirstOrDefault();

                    // u2nd is null when no note holds newOrder, for example when the last note is
                    // moved down.
                    if (u2nd != null)
                    {
                        u2nd.u_Kolejnosc = oldOrder;
                    }
                    #endregion

                    ew.SingleUpdate(u1st);
                    ew.SingleUpdate(u2nd);

                    // Reloads every note of the shop, sorted by position, into the lUwagi field
                    // and rebinds the grid, so the grid shows the swapped order.
                    lUwagi = (from u in ew.uwagi
                              where u.u_Sklep == IdUstawienia
                              orderby u.u_Kolejnosc
                              select u)
                             .ToList();

                    dGVuwagi.DataSource = lUwagi;
                }
            }
            catch (Exception exc)
            {
                // Errors go only to the event log, and only when evLog is set. The user sees no
                // message in either case.
                if (evLog != null)
                    evLog.WriteEntry("Wystąpił błąd zmiany porządku w komunikatach:\r\n" + exc.Message, EventLogEntryType.Error);
            }
        }

        private void butDownUwagi_Click(object sender, EventArgs e)
        {
            if (dGVuwagi.SelectedRows.Count > 0)
            {
                GridViewRowInfo info = dGVuwagi.SelectedRows[0];

                int order = 0;
                int id = 0;

                int.TryParse(info.Cells["order"].Value.ToString(), out order);
                int.TryParse(info.Cells["id"].Value.ToString(), out id);

                // Unlike the up button, no bound is checked here. Moving the last note down asks
                // ChangeOrdering for a position that no other note holds.
                int newOrder = order + 1;

                ChangeOrdering(id, order, newOrder);
            }
            else
            {
                MessageBox.Show(this, "Musisz najpierw kogoś zaznaczyć.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //komunikaty

        private void dgKomuniakty_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            #region valida mail opek
            // Each block below reacts to one column index and reads the row's id from cell 0. A
            // null cell makes ToString throw, and that block's catch shows the error.
            if (e.ColumnIndex == 5)
            {
                try
                {
                    DataGridView dg = (DataGridView)sender;
                    int Stt_ID = 0;
                    int.TryParse(dg.Rows[e.RowIndex].Cells[0].Value.ToString(), out Stt_ID);
                    bool valid = false;
                    bool.TryParse(dg.Rows[e.RowIndex].Cells[1].Value.ToString(), out valid);
                    ixraLio.ERP.baza.statusy stt = new ixraLio.ERP.baza.statusy();
                }
                catch (Exception egrclk)
                {
                    MessageBox.Show(this, "Wystąpił błąd:\r\n" + egrclk.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
            #endregion
            #region valida mail OPEK kopia
            if (e.ColumnIndex == 8)
            {
                try
                {
                    DataGridView dg = (DataGridView)sender;
                    int Stt_ID = 0;
                    int.TryParse(dg.Rows[e.RowIndex].Cells[0].Value.ToString(), out Stt_ID);
                    bool valid = false;
                    bool.TryParse(dg.Rows[e.RowIndex].Cells[2].Value.ToString(), out valid);
                    ixraLio.ERP.baza.statusy stt = new ixraLio.ERP.baza.statusy();
                }
                catch (Exception egrclk)
                {
                    MessageBox.Show(this, "Wystąpił błąd:\r\n" + egrclk.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
            #endregion
            #region validacja kolejności
            if (e.ColumnIndex == 9)
            {
                try
                {
                    DataGridView dg = (DataGridView)sender;
                    int Stt_ID = 0;
                    int.TryParse(dg.Rows[e.RowIndex].Cells[0].Value.ToString(), out Stt_ID);
                    int valid = 0;
                    int.TryParse(dg.Rows[e.RowIndex].Cells[9].Value.ToString(), out valid);
                    ixraLio.ERP.baza.statusy stt = new ixraLio.ERP.baza.statusy();
                }
                catch (Exception egrclk)
                {
                    MessageBox.Show(this, "Wystąpił błąd:\r\n" + egrclk.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
            #endregion
            #region validacja SMS
            if (e.ColumnIndex == 10)
            {
                try
                {
                    DataGridView dg = (DataGridView)sender;
                    int Stt_ID = 0;
                    int.TryParse(dg.Rows[e.RowIndex].Cells[0].Value.ToString(), out Stt_ID);
                    bool valid = false;
                    bool.TryParse(dg.Rows[e.RowIndex].Cells[3].Value.ToString(), out valid);
                    ixraLio.ERP.baza.statusy stt = new ixraLio.ERP.baza.statusy();
                }
                catch (Exception egrclk)
                {
                    MessageBox.Show(this, "Wystąpił błąd:\r\n" + egrclk.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
            #endregion
            #region validacja treści
            if (e.ColumnIndex == 11)
            {
                try
                {
                    DataGridView dg = (DataGridView)sender;
                    int Stt_ID = 0;
                    int.TryParse(dg.Rows[e.RowIndex].Cells[0].Value.ToString(), out Stt_ID);
                    string tresc = dg.Rows[e.RowIndex].Cells[11].Value.ToString();
                    ixraLio.ERP.baza.statusy stt = new ixraLio.ERP.baza.statusy();
                }
                catch (Exception egrclk)
                {
                    MessageBox.Show(this, "Wystąpił błąd:\r\n" + egrclk.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {

                }
            }
            #endregion
        }

        /// <summary>
        /// Runs before an edit is committed. Column 9 must hold an integer: "12" passes, while
        /// "abc" or an empty cell sets Cancel, which keeps the user in the cell.
        /// </summary>
        private void dgKomuniakty_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 9) //numeric column validate
            {
                DataGridView dg = (DataGridView)sender;
                int number = 0;
                if (!int.TryParse(e.FormattedValue.ToString(), out number))
                {
                    e.Cancel = true;
                    // The row error text marks the row until a valid number is entered, at which
                    // point the else branch clears it.
                    dg.Rows[e.RowIndex].ErrorText = "podaj liczbę";
                }
                else
                {
                    dg.Rows[e.RowIndex].ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Copies the SMS controls into uSMS. It must run before uSMS is used, otherwise uSMS still
        /// holds the values last loaded by ZaladujSMS.
        /// </summary>
        private void ZapiszSMS()
        {
            uSMS.On = chkSMSon.Checked;
            uSMS.Eco = chkSMSeco.Checked;
            uSMS.Login = txtSMSlogin.Text;
            uSMS.Name = txtSMSName.Text;
            uSMS.Numer = txtSMSNumer.Text;
        }

        /// <summary>
        /// Does the reverse of ZapiszSMS, filling the controls from uSMS.
        /// </summary>
        private void ZaladujSMS()
        {
            chkSMSon.Checked = uSMS.On;
            chkSMSeco.Checked = uSMS.Eco;
            txtSMSlogin.Text = uSMS.Login;
            txtSMSName.Text = uSMS.Name;
            txtSMSNumer.Text = uSMS.Numer;
        }

        private void butSMScheck_Click(object sender, EventArgs e)
        {
            // Saves the current control values first, so the test uses the settings as typed even
            // if they have not been stored elsewhere.
            ZapiszSMS();
            // The SMS object is built from uSMS and the current shop id. Send returns false on
            // failure, and ErrMsg then holds the reason shown to the user.
            ixraLio.ERP.SMS uSMS_IMIESLOW = new ixraLio.ERP.SMS(uSMS, IdUstawienia);
            // The test message goes to the number typed in txtSMSNumer.
            if (uSMS_IMIESLOW.Send(txtSMSNumer.Text, "Test SMS w systemie WAPRO2Sklep", false))
            {
                MessageBox.Show("SMS wysłany", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("błąd : " + uSMS_IMIESLOW.ErrMsg, "Braki", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new emow2s context is opened for every validated cell and disposed afterwards, so each
        /// edit is saved on its own.
        /// </summary>
        private void dGVHandlowcy_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            using (emow2s ew = new emow2s(ConnEmoStr))
            {
                try
                {
                    // Column 4 holds the e-mail and column 5 the phone. Edits to other columns are
                    // not saved.
                    if (e.ColumnIndex == 4) //email
                    {
                        int _id = 0;
                        int _sklep = 0;

                        // Both the rep id and the shop id come from the row, and the lookup needs
                        // both to match. Unparseable cells become 0.
                        int.TryParse(dGVHandlowcy.Rows[e.RowIndex].Cells["Id"].Value.ToString(), out _id);
                        int.TryParse(dGVHandlowcy.Rows[e.RowIndex].Cells["han_Sklep"].Value.ToString(), out _sklep);

                        string email = dGVHandlowcy.Rows[e.RowIndex].Cells["e-mail"].Value.ToString();

                        handlowcy h = (from han in ew.handlowcy
                                       where (han.han_Sklep == _sklep && han.han_Id == _id)
                                       select han).FirstOrDefault();

                        // When no rep matches, nothing is saved and the user is not told.
                        if (h != null)
                        {
                            h.han_Email = email;
                            ew.SaveChanges();
                        }
                    }
                    else if (e.ColumnIndex == 5) //telefon
                    {
                        int _id = 0;
                        int _sklep = 0;

                        int.TryParse(dGVHandlowcy.Rows[e.RowIndex].Cells["Id"].Value.ToString(), out _id);
                        int.TryParse(dGVHandlowcy.Rows[e.RowIndex].Cells["han_Sklep"].Value.ToString(), out _sklep);

                        string telefon = dGVHandlowcy.Rows[e.RowIndex].Cells["telefon"].Value.ToString();

                        handlowcy h = (from han in ew.handlowcy
                                       where (han.han_Sklep == _sklep && han.han_Id == _id)
                                       select han).FirstOrDefault();

                        if (h != null)
                        {
                            h.han_Telefon = telefon;
                            ew.SaveChanges();
                        }
                    }

                }
                catch (Exception exc)
                {
                    // Any error from the lookup or from SaveChanges is shown here, and the grid
                    // keeps the edited value.
                    MessageBox.Show("Wystąpił błąd zapisu zmian w handlowcach:\r\n" + exc.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void chkOpisW2S_CheckedChanged(object sender, EventArgs e)
        {
            // Checking this box forces chkIMPE_ART_EXTRA off and locks it. Unchecking only unlocks
            // it and does not restore its earlier value.
            if (((RadCheckBox)sender).Checked)
            {
                chkIMPE_ART_EXTRA.Checked = false;
                chkIMPE_ART_EXTRA.Enabled = false;
            }
            else
            {
                chkIMPE_ART_EXTRA.Enabled = true;
            }
        }
    }
}
