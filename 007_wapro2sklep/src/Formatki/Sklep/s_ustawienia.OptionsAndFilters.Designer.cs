using System;
using System.Linq;
using System.Windows.Forms;

namespace wapro2sklep.Formatki.Sklep
{
    partial class s_ustawienia
    {
        private void chkSMSon_CheckedChanged(object sender, EventArgs e)
        {
            if (((Telerik.WinControls.UI.RadCheckBox)sender).Checked)
            {
                txtSMSName.Enabled = false;
                txtSMSName.Text = "sms_api";
            }
            else
            {
                txtSMSName.Enabled = true;
                txtSMSName.Text = "";
            }
        }

        private void chkStanBezRezerwacjiUwzgledniajacOdbiorcow_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Checked)
            {
                chkStanBezRezerwacji.Checked = false;
                chkStanBezRezerwacji.Enabled = false;
            }
            else
            {
                chkStanBezRezerwacji.Enabled = true;
            }
        }

        private void chkStanBezRezerwacji_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStanBezRezerwacji.Checked)
            {
                chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Checked = false;
                chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Enabled = false;
            }
            else
            {
                chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Enabled = true;
            }
        }

        private void chkPrzeliczajDomyslnaJednostkaSprzedazy_CheckedChanged(object sender, EventArgs e)
        {
            if (((Telerik.WinControls.UI.RadCheckBox)sender).Checked)
            {
                chkCzyJednostkaSubiekta.Checked = false;
                chkCzyJednostkaSubiekta.Enabled = false;
                chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Checked = false;
                chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Enabled = false;
            }
            else
            {
                chkCzyJednostkaSubiekta.Enabled = true;
                chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Enabled = true;
            }
        }

        private void chkPrzeliczajInnaNaGlownaJednostkeNaLinii_CheckedChanged(object sender, EventArgs e)
        {
            if (((Telerik.WinControls.UI.RadCheckBox)sender).Checked)
            {
                chkCzyJednostkaSubiekta.Checked = false;
                chkCzyJednostkaSubiekta.Enabled = false;
                chkPrzeliczajDomyslnaJednostkaSprzedazy.Checked = false;
                chkPrzeliczajDomyslnaJednostkaSprzedazy.Enabled = false;
            }
            else
            {
                chkCzyJednostkaSubiekta.Enabled = true;
                chkPrzeliczajDomyslnaJednostkaSprzedazy.Enabled = true;
            }
        }

        private void chkCzyJednostkaSubiekta_CheckedChanged(object sender, EventArgs e)
        {
            if (((Telerik.WinControls.UI.RadCheckBox)sender).Checked)
            {
                chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Checked = false;
                chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Enabled = false;
                chkPrzeliczajDomyslnaJednostkaSprzedazy.Checked = false;
                chkPrzeliczajDomyslnaJednostkaSprzedazy.Enabled = false;
            }
            else
            {
                chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Enabled = true;
                chkPrzeliczajDomyslnaJednostkaSprzedazy.Enabled = true;
            }
        }

        private void bWUsunCzasRealizacji_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            UsunCzasRealizacji();
        }

        private bool UsunCzasRealizacji()
        {
            bool ok = true;
            bool wczytajFiltr = false;
            if (usunRealizacje == removeTime.KonfiguracjaCzasuRealizacji) wczytajFiltr = true;
            try
            {
                using (model.emow2s ctx = new model.emow2s(this.ConnEmoStr))
                {
                    //czas realizacji
                    var czasRealizacji = (from c in ctx.sl_czas_realizacji where c.scr_Sklep == this.IdUstawienia select c).ToList();
                    if (czasRealizacji != null && czasRealizacji.Count > 0)
                    {
                        ctx.BulkDelete(czasRealizacji);
                        ctx.SaveChanges();
                    }
                    //konfiguracja czasu realizacji
                    if (wczytajFiltr)
                    {
                        var czasRealizacjiSklepu = (from c in ctx.czas_realizacji where c.czasr_Sklep == this.IdUstawienia select c).ToList();
                        if (czasRealizacjiSklepu != null && czasRealizacjiSklepu.Count > 0)
                        {
                            ctx.BulkDelete(czasRealizacjiSklepu);
                            ctx.SaveChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("UsunCzasRealizacji:" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                ok = false;
            }
            return ok;
        }

        private void bWUsunCzasRealizacji_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            butUsunCzasRealizacji.Enabled = true;
            ZaladujCzasDostepnosci();
            dgvCzasDostepnosc.Rows.Clear();
            rWBMain.StopWaiting();
        }

        private void butUsunCzasRealizacji_Click(object sender, EventArgs e)
        {
            this.usunRealizacje = removeTime.CzasRealizacji;
            butUsunCzasRealizacji.Enabled = false;
            rWBMain.StartWaiting();
            bWUsunCzasRealizacji.RunWorkerAsync();
        }

        private void butUsunCzasDostepnosci_Click(object sender, EventArgs e)
        {
            if (bWUsunCzasRealizacji.IsBusy) return;
            this.usunRealizacje = removeTime.KonfiguracjaCzasuRealizacji;
            butUsunCzasRealizacji.Enabled = false;
            rWBMain.StartWaiting();
            bWUsunCzasRealizacji.RunWorkerAsync();
        }

        private void bWUsunCzasDostepnosci_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            UsunCzasDostepnosci();
        }

        private bool UsunCzasDostepnosci()
        {
            bool ok = true;
            try
            {
                using (model.emow2s ctx = new model.emow2s(this.ConnEmoStr))
                {
                    var czasRealizacji = (from c in ctx.czas_realizacji where c.czasr_Sklep == this.IdUstawienia select c).ToList();
                    if (czasRealizacji != null && czasRealizacji.Count > 0)
                    {
                        ctx.BulkDelete(czasRealizacji);
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("UsunCzasDostepnosci:" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                ok = false;
            }
            return ok;
        }

        private void bWUsunCzasDostepnosci_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            butUsunCzasRealizacji.Enabled = true;
            ZaladujCzasDostepnosci();
            dgvCzasDostepnosc.Rows.Clear();
            rWBMain.StopWaiting();
        }

        private void chkWymusSymbolKontrahenta_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWymusSymbolKontrahenta.Checked)
            {
                txtWymusSymbolKontrahenta.Enabled = true;
                chkWymusNieAdresKontr.Enabled = true;
                chkWymusSymbolKontrahentaWithoutNIP.Enabled = true;
            }
            else
            {
                txtWymusSymbolKontrahenta.Enabled = false;
                chkWymusNieAdresKontr.Checked = false;
                chkWymusNieAdresKontr.Enabled = false;
                chkWymusSymbolKontrahentaWithoutNIP.Enabled = false;
                chkWymusSymbolKontrahentaWithoutNIP.Checked = false;
            }
        }

        private void chkPominAktualizacjeProdukty_Sklep_CheckedChanged(object sender, EventArgs e)
        {
            var check = (Telerik.WinControls.UI.RadCheckBox)sender;
            if (check.Checked)
            {
                if (MessageBox.Show("Tej operacji nie będzie można odwrócić, czy na pewno chcesz wyłączyć aktualizację produktów?", "Pytanie!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    chkNiezaktualizowane.CheckStateChanged -= chkNiezaktualizowane_CheckedChanged;
                    chkNiezaktualizowane.Checked = false;
                    chkNiezaktualizowane.CheckStateChanged += chkNiezaktualizowane_CheckedChanged;
                    chkProduktRoznica.CheckStateChanged -= chkProduktRoznica_CheckedChanged;
                    chkProduktRoznica.Checked = false;
                    chkProduktRoznica.CheckStateChanged += chkProduktRoznica_CheckedChanged;
                }
                else
                    check.Checked = false;
            }
        }


        private void dGVfiltrGrupa_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            int id = 0;
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var row = e.NewItems[0] as Telerik.WinControls.UI.GridViewDataRowInfo;
                    if (row != null)
                    {
                        using (model.emow2s ctx = new model.emow2s(this.ConnEmoStr))
                        {
                            int.TryParse(row.Cells["id"].Value.ToString(), out id);

                            var selected = false;
                            bool.TryParse(row.Cells["dodaj"].Value.ToString(), out selected);

                            var filtr = ctx.filtr.Where(w => w.filtr_SubiektId == id && w.filtr_Sklep == this.IdUstawienia && w.filtr_Typ == 3).FirstOrDefault();
                            if (filtr != null && !selected)
                            {
                                ctx.SingleDelete(filtr);
                            }
                            else if (filtr == null && selected)
                            {
                                filtr = new model.filtr()
                                {
                                    filtr_Sklep = this.IdUstawienia,
                                    filtr_SubiektId = id,
                                    filtr_Typ = 3
                                };
                                ctx.SingleInsert(filtr);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null) evLog.WriteEntry("" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }


        private void dGVfiltrDostawcy_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            int id = 0;
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var row = e.NewItems[0] as Telerik.WinControls.UI.GridViewDataRowInfo;
                    if (row != null)
                    {
                        using (model.emow2s ctx = new model.emow2s(this.ConnEmoStr))
                        {
                            int.TryParse(row.Cells["id"].Value.ToString(), out id);

                            var selected = false;
                            bool.TryParse(row.Cells["dodaj"].Value.ToString(), out selected);

                            var filtr = ctx.filtr.Where(w => w.filtr_SubiektId == id && w.filtr_Sklep == this.IdUstawienia && w.filtr_Typ == 2).FirstOrDefault();
                            if (filtr != null && !selected)
                            {
                                ctx.SingleDelete(filtr);
                            }
                            else if (filtr == null && selected)
                            {
                                filtr = new model.filtr()
                                {
                                    filtr_Sklep = this.IdUstawienia,
                                    filtr_SubiektId = id,
                                    filtr_Typ = 2
                                };
                                ctx.SingleInsert(filtr);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null) evLog.WriteEntry("Blad: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }

        private void dGVfiltrProducentow_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            int id = 0;
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var row = e.NewItems[0] as Telerik.WinControls.UI.GridViewDataRowInfo;
                    if (row != null)
                    {
                        using (model.emow2s ctx = new model.emow2s(this.ConnEmoStr))
                        {
                            int.TryParse(row.Cells["id"].Value.ToString(), out id);

                            var selected = false;
                            bool.TryParse(row.Cells["dodaj"].Value.ToString(), out selected);

                            var filtr = ctx.filtr.Where(w => w.filtr_SubiektId == id && w.filtr_Sklep == this.IdUstawienia && w.filtr_Typ == 1).FirstOrDefault();
                            if (filtr != null && !selected)
                            {
                                ctx.SingleDelete(filtr);
                            }
                            else if (filtr == null && selected)
                            {
                                filtr = new model.filtr()
                                {
                                    filtr_Sklep = this.IdUstawienia,
                                    filtr_SubiektId = id,
                                    filtr_Typ = 1
                                };
                                ctx.SingleInsert(filtr);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null) evLog.WriteEntry("" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }
    }
}
