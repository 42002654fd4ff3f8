/*
 * Part of the settings form that manages application users and decides which engine strings count
 * as an updated choice. ZaladujUzytkownikow loads every AppUser into the grid, forces user
 * handling on when any user exists, and hides admin-only tabs from a logged-in non-admin. The new,
 * edit and delete handlers reach the same database through a short-lived emow2s context built from
 * the same Form1.GetConnStr arguments each time. chkEnableUsers_CheckStateChanging asks for
 * confirmation before the checkbox changes, unless MarketPlaceId is positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ServiceProcess;
using bralaVik.Helpers.New;
using wapro2sklep.model;
using bralaVik.Rejestry.Helpers;
using bralaVik.Helpers;
using System.Data.Entity;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// Returns true only when engine exactly equals one of the 31 strings returned by tE1kD1vbB
        /// for the listed keys. The match is case-sensitive with no trimming, so an engine string
        /// that differs only in letter case returns false.
        /// </summary>
        public static bool IsChoiceUpdated(string engine)
        {
            if (
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(166922) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(21552) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(158338) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(56164) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254350) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(158320) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254368) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(158400) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(56282) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254390) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254412) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(21488) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254434) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(158376) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(56140) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254458) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(167036) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(158422) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(166952) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(168628) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254482) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(21536) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254498) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(167004) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254530) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254562) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254594) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254614) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(166902) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254634) ||
            engine == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(21510))
                return true;
            return false;
        }





        /// <summary>
        /// Any exception in loading, saving or tab removal is caught below, so the form can be left
        /// partly set up, with no error shown to the user.
        /// </summary>
        private void ZaladujUzytkownikow()
        {
            try
            {
                // The context is disposed straight after ToList, so the grid is bound to a
                // detached in-memory list, not to a live query.
                using (emow2s db = new emow2s(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(4832), 10)))
                {
                    lAppUsers = db.AppUsers.ToList();
                }

                dgAppUsers.DataSource = lAppUsers;

                chkEnableUsers.Checked = uProdukty.EnableUsers;


                // Once at least one user exists the setting is saved as on and the checkbox is
                // locked, so user handling cannot be turned off while users are present.
                if (lAppUsers.Count > 0)
                {
                    // The confirmation handler is detached first so that setting Checked to true
                    // below changes the box without showing its warning dialog.
                    chkEnableUsers.CheckStateChanging -= chkEnableUsers_CheckStateChanging;
                    // jeżeli jest istniejący uzytkownik należy zablokować i włączyć obsługe użytkowników
                    uProdukty.EnableUsers = true;
                    uProdukty.Save();
                    chkEnableUsers.Checked = true;
                    chkEnableUsers.Enabled = false;
                }


                // A null EmoUser leaves every tab in place; only a logged-in user whose IsAdmin is
                // false loses the tabs below.
                if (!(Form1.EmoUser is null))
                    if (!Form1.EmoUser.IsAdmin)
                    {

                        tabUstawienia.Controls.Remove(tabUser);
                        // tabUser is always removed for such a user, while these two tabs are
                        // removed only if the tab control still contains them.
                        if (tabUstawienia.Controls.Contains(tabModuleBSW))
                        {
                            tabUstawienia.Controls.Remove(tabModuleBSW);
                        }
                        if (tabUstawienia.Controls.Contains(tab2sklep))
                        {
                            tabUstawienia.Controls.Remove(tab2sklep);
                        }
                    }
            }
            catch (Exception ex)
            {
                // When evLog is null the exception is dropped without any trace.
                if (!(evLog is null))
                    evLog.WriteEntry(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254654) + ex.Message, EventType.Error);
            }
        }


        private void butNewUser_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until fUser closes, so the reload below runs after any new user
            // has been saved and shows it in the grid.
            new fUser() { evLog = evLog }.ShowDialog();
            using (emow2s db = new emow2s(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(4832), 10)))
            {
                dgAppUsers.DataSource = db.AppUsers.ToList();
            }
        }

        private void tSMIUserEdit_Click(object sender, EventArgs e)
        {
            // With no selected row an information message is shown and nothing is opened.
            GridViewSelectedRowsCollection gvrc = dgAppUsers.SelectedRows;
            if (gvrc.Count > 0)
            {
                // Only the first selected row is edited even when several are selected; the object
                // passed is the same AppUser instance bound to the grid row.
                AppUser appUser = gvrc.FirstOrDefault().DataBoundItem as AppUser;
                new fUser() { evLog = evLog, AppUser = appUser }.ShowDialog();
            }
            else MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254738), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(77784), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void tsmiUserDelete_Click(object sender, EventArgs e)
        {
            GridViewSelectedRowsCollection gvrc = dgAppUsers.SelectedRows;
            if (gvrc.Count > 0)
            {
                // Nothing is deleted unless the user answers Yes to the confirmation.
                if (MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254788), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254884), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (emow2s db = new emow2s(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(4832), 10)))
                    {
                        // All selected rows are deleted through one context; rows whose bound item
                        // is not an AppUser are skipped without notice.
                        foreach (GridViewRowInfo gvr in gvrc)
                        {
                            if (gvr.DataBoundItem is AppUser user)
                                db.SingleDelete(user);
                        }
                        // Reloading from the same context rebinds the grid so the deleted users
                        // disappear from it.
                        dgAppUsers.DataSource = db.AppUsers.ToList();
                    }
                }
            }
            else MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254738), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(77784), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void chkEnableUsers_CheckStateChanging(object sender, Telerik.WinControls.UI.CheckStateChangingEventArgs args)
        {
            // When MarketPlaceId is positive the handler returns without touching args.Cancel, so
            // the change goes through with no prompt.
            if (MarketPlaceId > 0) return;
            // Checked still holds the state before the change, so true means the box is being
            // cleared and false means it is being set; each direction has its own warning text.
            if (((Telerik.WinControls.UI.RadCheckBox)sender).Checked == true)
            {
                // Answering Yes lets the change go ahead; any other answer sets Cancel and keeps
                // the box as it was.
                if (MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(254896), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(78190), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) { args.Cancel = false; }
                else args.Cancel = true;
            }
            else
            {
                if (MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(255188), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(78190), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) { args.Cancel = false; }
                else args.Cancel = true;

            }

        }


    }
}
