/*
 * Event handlers for the shop settings form. They load the configuration picked in the dGsklepy
 * grid, move SMTP settings between the text boxes and the uSMTP object, and send a test mail. Most
 * handlers keep related option check boxes consistent by unchecking and disabling the ones that
 * cannot be combined with the box just ticked. Loading a configuration sets ChangeIdUstawienia
 * before calling Zaladuj, then closes the other MDI child windows and this form, so the user
 * starts again from the newly loaded settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Mail;
using ixraLio.formatki;
using ixraLio.Helpers;
using bralaVik.Rejestry.Helpers;

namespace ixraLio.formatki
{
    public partial class sklep_ustawienia : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Runs only when exactly one grid row is selected, so the loop body runs at most once; any
        /// other count shows an error instead.
        /// </summary>
        private void załadujUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dGsklepy.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow dRow in dGsklepy.SelectedRows)
                {
                    if (MessageBox.Show(this, $"Czy napewno chcesz załadować ustawienia dla:{dRow.Cells["Nazwa"].Value.ToString()}?", "Ładowanie ustawień", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        String komunikat = string.Empty;
                        Int32 idusw = 0;
                        // If the Id cell does not parse as an integer, idusw stays 0 and that
                        // value is stored in ChangeIdUstawienia.
                        Int32.TryParse(dRow.Cells["Id"].Value.ToString(), out idusw);
                        ChangeIdUstawienia = idusw;

                        // Keeps the parent window title up to the first "[" and drops any earlier
                        // settings tag. For example, "Program [Ustawienia dla:A]" becomes
                        // "Program", and after loading B the title is "Program [Ustawienia
                        // dla:B]". A title without "[" is kept whole.
                        string txt = this.MdiParent.Text.Split(Convert.ToChar("["))[0];
                        string ust = $"{"Ustawienia dla"}:{dRow.Cells["Nazwa"].Value.ToString()}";
                        this.MdiParent.Text = $"{txt.ToString().Trim()} [{ust}]";
                        if (komunikat != string.Empty)
                        {
                            MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            // Zaladuj is called only after ChangeIdUstawienia has been set from
                            // the selected row.
                            Zaladuj();
                            MessageBox.Show(this, "Konfiguracja została załadowana. Okno musi zostać zamknięte, prosimy pozamykać wszytkie wcześniej otwarte okna w programie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Every MDI child except this form is closed first, and then this form
                            // closes itself, so no other window remains open with the earlier
                            // configuration.
                            foreach (Form sf in MdiParent.MdiChildren)
                                if (sf.Name != "sklep_ustawienia")
                                    sf.Close();

                            this.Close();
                        }
                    }
                }
            }
            else
                MessageBox.Show(this, "W celu załadowania konfiguracji należy ją zaznaczyć", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void bWdel_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bWdel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Copies the SMTP text boxes and check boxes into uSMTP. A port that is empty or not
        /// numeric is stored as 0, because TryParse leaves iport at its initial value.
        /// </summary>
        private void ZapiszSMTP()
        {
            Int32 iport = 0;
            Int32.TryParse(txtPort.Text, out iport);
            uSMTP.Host = txtHost.Text;
            uSMTP.Port = iport;
            uSMTP.Mail = txtMail.Text;
            uSMTP.User = txtUser.Text;
            uSMTP.Pwd = txtPwd.Text;
            uSMTP.To = txtTo.Text;
            uSMTP.Signature = txtSignature.Text;
            uSMTP.SMTPSSL = chkSMTPSSL.Checked;
            uSMTP.SMTPTLS = chkSMTPTLS.Checked;
        }

        /// <summary>
        /// Reverse of ZapiszSMTP: fills the controls from uSMTP, with the port written back as
        /// text.
        /// </summary>
        private void ZaladujSMTP()
        {
            txtHost.Text = uSMTP.Host;
            txtUser.Text = uSMTP.User;
            txtMail.Text = uSMTP.Mail;
            txtTo.Text = uSMTP.To;
            txtPort.Text = uSMTP.Port.ToString();
            txtPwd.Text = uSMTP.Pwd.ToString();
            txtSignature.Text = uSMTP.Signature;
            chkSMTPSSL.Checked = uSMTP.SMTPSSL;
            chkSMTPTLS.Checked = uSMTP.SMTPTLS;
        }

        private void butSpr_Click(object sender, EventArgs e)
        {
            // Saves the form fields first, so the test uses what is typed now rather than the
            // values uSMTP held before.
            ZapiszSMTP();
            ixraLio.ERP.email email = new ixraLio.ERP.email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);

            email.SendTest("Action2osCommerce");
            // An empty ErrMsg after SendTest counts as success. Otherwise the message text is
            // shown under an error heading.
            if (email.ErrMsg == string.Empty)
            {
                MessageBox.Show(this, $"Parametry poczty skonfigurowano poprawnie. Mail testowy został wysłany na podany adres w polu Odbiorcy.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, $"Opis:" + Environment.NewLine + email.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 

        private void sklep_ustawienia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Records in the shared zamkniete field that this form has been closed.
            zamkniete = true;
        }

        private void chkTylkoZaktualizowane_CheckedChanged(object sender, EventArgs e)
        {
            // The two "only" filters exclude each other. The other box's CheckStateChanged handler
            // is detached while it is unchecked and disabled here, so its own logic does not run
            // in response to this change. It is reattached afterwards.
            CheckBox chk = (CheckBox)sender;
            chkTylkoNowe.CheckStateChanged -= chkTylkoNowe_CheckedChanged;
            if (chk.Checked == true)
            {
                chkTylkoNowe.Checked = false;
                chkTylkoNowe.Enabled = false;
            }
            else
            {
                chkTylkoNowe.Enabled = true;
            }
            chkTylkoNowe.CheckStateChanged += chkTylkoNowe_CheckedChanged;
        }

        private void chkTylkoNowe_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of chkTylkoZaktualizowane_CheckedChanged with the roles of the two boxes
            // swapped.
            CheckBox chk = (CheckBox)sender;
            chkTylkoZaktualizowane.CheckStateChanged -= chkTylkoZaktualizowane_CheckedChanged;
            if (chk.Checked == true)
            {
                chkTylkoZaktualizowane.Checked = false;
                chkTylkoZaktualizowane.Enabled = false;
            }
            else
            {
                chkTylkoZaktualizowane.Enabled = true;
            }
            chkTylkoZaktualizowane.CheckStateChanged += chkTylkoZaktualizowane_CheckedChanged;
        }


        private void chkSMTPSSL_CheckedChanged(object sender, EventArgs e)
        {
            // SSL and TLS exclude each other. The other box is disabled before it is unchecked; if
            // it was checked, unchecking it runs its handler, which re-enables this box.
            if (((CheckBox)sender).Checked)
            {
                chkSMTPTLS.Enabled = false;
                chkSMTPTLS.Checked = false;
            }
            else
            {
                chkSMTPTLS.Enabled = true;
            }
        }

        private void chkSMTPTLS_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                chkSMTPSSL.Enabled = false;
                chkSMTPSSL.Checked = false;
            }
            else
            {
                chkSMTPSSL.Enabled = true;
            }
        }

        private void chkDisableDescription_CheckedChanged(object sender, EventArgs e)
        {
            // Turning descriptions off unchecks and disables the seven dependent description
            // options. Turning it back on only re-enables them and does not restore their earlier
            // checked state.
            if (((CheckBox)sender).Checked)
            {
                chkParametrOpis.Enabled = false;
                chkParametrOpis.Checked = false;
                chkParametrEksport.Enabled = false;
                chkParametrEksport.Checked = false;
                chkGwarancja.Enabled = false;
                chkGwarancja.Checked = false;
                chkParametrMojaKonfiguracja.Enabled = false;
                chkParametrMojaKonfiguracja.Checked = false;
                chkOpisW2S.Enabled = false;
                chkOpisW2S.Checked = false;
                chkTurnOffParametersInFeatures.Enabled = false;
                chkTurnOffParametersInFeatures.Checked = false;
                chkBuildDescWithShortDesc.Enabled = false;
                chkBuildDescWithShortDesc.Checked = false;
            }
            else
            {
                chkParametrOpis.Enabled = true;
                chkParametrEksport.Enabled = true;
                chkGwarancja.Enabled = true;
                chkParametrMojaKonfiguracja.Enabled = true;
                chkOpisW2S.Enabled = true;
                chkTurnOffParametersInFeatures.Enabled = true;
                chkBuildDescWithShortDesc.Enabled = true;
            }
        }

        private void chkEksportDoPlikuZmiastSklep_CheckedChanged(object sender, EventArgs e)
        {
            // File export and its alternative exclude each other. Choosing this mode also disables
            // and clears the export path box, while leaving it unchecked unlocks both the
            // alternative and the path.
            if (((CheckBox)sender).Checked)
            {
                chkEksportDoPlikuZmiastSklepAlternatywa.Checked = false;
                chkEksportDoPlikuZmiastSklepAlternatywa.Enabled = false;
                txtEksportPlikSciezka.Enabled = false;
                txtEksportPlikSciezka.Text = string.Empty;
            }
            else
            {
                chkEksportDoPlikuZmiastSklepAlternatywa.Checked = false;
                chkEksportDoPlikuZmiastSklepAlternatywa.Enabled = true;
                txtEksportPlikSciezka.Enabled = true;
            }
        }

        private void chkEksportDoPlikuZmiastSklepAlternatywa_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the main export option, the alternative keeps the path box enabled in both
            // states, so a path can be entered with it.
            if (((CheckBox)sender).Checked)
            {
                chkEksportDoPlikuZmiastSklep.Checked = false;
                chkEksportDoPlikuZmiastSklep.Enabled = false;
                txtEksportPlikSciezka.Enabled = true;
            }
            else
            {
                chkEksportDoPlikuZmiastSklep.Checked = false;
                chkEksportDoPlikuZmiastSklep.Enabled = true;
                txtEksportPlikSciezka.Enabled = true;
            }
        }

        private void chkGrosiczek_CheckedChanged(object sender, EventArgs e)
        {
            // chkGrosiczek cannot be combined with chkGrosik or chkZaokraglij, so checking it
            // unchecks and disables both. Unchecking it makes all three available again.
            if (((CheckBox)sender).Checked)
            {
                chkGrosiczek.Checked = true;
                chkGrosik.Enabled = false;
                chkGrosik.Checked = false;
                chkZaokraglij.Enabled = false;
                chkZaokraglij.Checked = false;
            }
            else
            {
                chkGrosik.Enabled = true;
                chkGrosiczek.Enabled = true;
                chkZaokraglij.Enabled = true;
            }
        }

        private void chkGrosik_CheckedChanged(object sender, EventArgs e)
        {
            // chkGrosik may be combined with chkZaokraglij but not with chkGrosiczek. The return
            // means the enabling lines at the end run only on uncheck. When this box is unchecked
            // while chkZaokraglij is still checked, chkGrosiczek stays disabled because one
            // excluding option is still active.
            if (((CheckBox)sender).Checked)
            {
                chkGrosik.Checked = true;
                chkZaokraglij.Enabled = true;
                chkGrosiczek.Enabled = false;
                chkGrosiczek.Checked = false;
                return;
            }
            else
            {
                if (chkZaokraglij.Checked)
                {
                    chkGrosiczek.Enabled = false;
                    chkGrosiczek.Checked = false;
                }
                else
                    chkGrosiczek.Enabled = true;
            }
            chkGrosik.Enabled = true;
            chkZaokraglij.Enabled = true;
        }

        private void chkZaokraglij_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of chkGrosik_CheckedChanged: chkGrosiczek becomes available again only when
            // neither chkZaokraglij nor chkGrosik is checked.
            if (((CheckBox)sender).Checked)
            {
                chkZaokraglij.Checked = true;
                chkGrosik.Enabled = true;
                chkGrosiczek.Enabled = false;
                chkGrosiczek.Checked = false;
                return;
            }
            else
            {
                if (chkGrosik.Checked)
                {
                    chkGrosiczek.Enabled = false;
                    chkGrosiczek.Checked = false;
                }
                else
                    chkGrosiczek.Enabled = true;
            }
            chkGrosik.Enabled = true;
            chkZaokraglij.Enabled = true;
        }

        private void chkFiltrujZakupPerDystrybutor_CheckedChanged(object sender, EventArgs e)
        {
            // Per-distributor purchase filtering replaces the single minimum price, so nUDcena is
            // disabled. In both states the price is reset to 0, so no leftover value carries over
            // when switching modes.
            if (((CheckBox)sender).Checked)
            {
                chkFiltrujZakupPerDystrybutor.Checked = true;
                label8.Enabled = false;
                nUDcena.Enabled = false;
                nUDcena.Value = 0;
            }
            else
            {
                chkFiltrujZakupPerDystrybutor.Checked = false;
                label8.Enabled = true;
                nUDcena.Enabled = true;
                nUDcena.Value = 0;
            }
        }

        private void chkFiltrujStanPerDystrybutor_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the price filter: per-distributor stock filtering disables the
            // minimum stock field, and the field is reset to 0 whenever the box changes.
            if (((CheckBox)sender).Checked)
            {
                chkFiltrujStanPerDystrybutor.Checked = true;
                nUDStanMini.Enabled = false;
                lblStanMini.Enabled = false;
                nUDStanMini.Enabled = false;
                nUDStanMini.Value = 0;
            }
            else
            {
                chkFiltrujStanPerDystrybutor.Checked = false;
                nUDStanMini.Enabled = true;
                lblStanMini.Enabled = true;
                nUDStanMini.Enabled = true;
                nUDStanMini.Value = 0;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabFlag_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
