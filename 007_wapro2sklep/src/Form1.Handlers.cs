using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ixraLio.formatki;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.Formatki.Wapro;

namespace wapro2sklep
{
    /// <summary>
    /// Handlers of menu items that InitializeComponent wires (invoices, receipts, attribute
    /// grouping, products in category, compacting, the invoice and receipt module, Allegro
    /// listing modes, eBay, descriptions) and of the command-line workers: each opens its
    /// screen the way the neighbouring items do, or tells the user why it cannot.
    /// </summary>
    public partial class Form1 : Form
    {
        private void tStMIInvoice_Click(object sender, EventArgs e)
        {
            OtwarcieFaktur();
        }

        private void tStMIReceipts_Click(object sender, EventArgs e)
        {
            OtwarcieParagonow();
        }

        /// <summary>
        /// Opens the invoices window when the licence, the web connection and the invoice module
        /// are there; otherwise says which is missing, the connection first. Order ids or numbers
        /// given by hand or on the command line are passed on as for receipts.
        /// </summary>
        private void OtwarcieFaktur()
        {
            bool connection = checkWebConnection();
            bool module = IsModuleInvoice(Form1.uLicencja.Webserwis);
            if (IsLicense && connection && module)
            {
                sklep_invoice sklep_invoice = new sklep_invoice(Form1.uLicencja.User, Form1.uLicencja.Pwd, GetConnStr(10), GetConnStr("Wapro2Sklep", 0));
                sklep_invoice.IdUstawienia = Form1.SklepId;
                sklep_invoice.IdFirma = Form1.FirmaId;
                sklep_invoice.IdProgramu = GetProgram();
                sklep_invoice.BWSUser = uLicencjaModule("#modWapro2SklepERP#").User;
                sklep_invoice.BWSPwd = uLicencjaModule("#modWapro2SklepERP#").Pwd;
                sklep_invoice.uProdukty = this.uProdukty;
                sklep_invoice.uWebserwis = this.uWebserwis;
                sklep_invoice.uSMTP = this.uSMTP;
                sklep_invoice.uFTP = this.uFTP;
                sklep_invoice.evLog = this.evLog();
                sklep_invoice.MdiParent = this;
                sklep_invoice.wTle = parametryLiniiPolecen.Exit;
                if (Form1.parametryLiniiPolecen.OneOrderIDs.Count > 0)
                {
                    sklep_invoice.OneOrderIDs = Form1.parametryLiniiPolecen.OneOrderIDs;
                }
                else if (Form1.parametryLiniiPolecen.Numbers.Count > 0)
                {
                    sklep_invoice.OrderNumbers = Form1.parametryLiniiPolecen.Numbers;
                }
                sklep_invoice.Show();
                return;
            }
            if (!connection)
            {
                MessageBox.Show("Nie ma połączenia z WebSerwisem", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!module)
            {
                MessageBox.Show("Nie masz aktywnej licencji na moduł. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Nie masz aktywnej licencji. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void grupujCechyProduktowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check == true)
            {
                w_cechy_grupuj frm = new w_cechy_grupuj(GetConnStr(10), GetConnemoDB(10)) { IdUstawienia = SklepId, FirmaId = FirmaId, MagazynId = uProdukty.MagDoSklepu };
                frm.MdiParent = this;
                frm.czyAtrybut = uProdukty.ExpAtrybut;
                frm.seperatorAtrybutu = uProdukty.SeparatorAtrybutu;
                frm.uProdukty = uProdukty;
                frm.evLog = evLog();
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void produktyWKategoriiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check == true)
            {
                w_p2k frm = new w_p2k(GetConnStr(10), GetConnStr("", 10)) { IdUstawienia = SklepId, IdProgramu = GetProgram() };
                frm.MdiParent = this;
                frm.uProdukty = uProdukty;
                frm.uWebserwis = uWebserwis;
                frm.evLog = evLog();
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void kompaktowanieBazyDanychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ins_kompaktowanie f = new ins_kompaktowanie(GetConnStr(10));
            f.MdiParent = this;
            f.EmoBaza = StringTable.Get(4832);
            f.App = StringTable.Get(4848);
            f.Show();
        }

        /// <summary>
        /// Licence window of the invoice and receipt module (program number 20, the one
        /// IsModuleInvoice checks).
        /// </summary>
        private void fakturyIParagonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            firma_licencja firma_licencja = new firma_licencja(GetConnStr("Wapro2Sklep", 10));
            firma_licencja.MdiParent = this;
            firma_licencja.HelpSubiekt = true;
            firma_licencja.UstawieniaId = Form1.SklepId;
            firma_licencja.ApplicationSource = "WAPRO2SKLEP";
            firma_licencja.ApplicationPath = Application.StartupPath;
            firma_licencja.Soft_ID = 20;
            firma_licencja.uLicencja = uLicencjaModule("WAPRO");
            firma_licencja.Show();
        }

        private void TSMIWystawDokladna_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania((int)parametryLiniiPolecen.Metody.Dokładna, false, false, false);
        }

        private void TSMIWystawPrzyrostowa_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania((int)parametryLiniiPolecen.Metody.Przyrostowa, false, false, false);
        }

        private void TSMIWystawCeny_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania(0, false, true, false);
        }

        private void TSMIWystawStan_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania(0, true, false, false);
        }

        private void TSMIWystawPorownaj_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania(0, false, false, true);
        }

        /// <summary>
        /// Produktyzacja, Sprawdzanie and Wznawianie are actions of the listing window's own menu
        /// (on the offers chosen there): these items open that window.
        /// </summary>
        private void TSMIWystawProduktyzacja_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania(0, false, false, false);
        }

        private void TSMIWystawSprawdz_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania(0, false, false, false);
        }

        private void TSMIWystawWznow_Click(object sender, EventArgs e)
        {
            OtwarcieWystawiania(0, false, false, false, true);
        }

        /// <summary>
        /// Opens the Allegro listing window (a_aukcje_nowe) with the settings its items name:
        /// the method (Dokładna, Przyrostowa; 0 where the item names none), stock only (WithoutPrice), prices only (WithoutQty),
        /// only differing offers (OnlyDifference), the ended offers to resume (Wznawianie), under the
        /// same connection and licence checks as the other Allegro items; a command-line run opens it
        /// in background mode (wTle).
        /// </summary>
        private void OtwarcieWystawiania(int trybPracy, bool withoutPrice, bool withoutQty, bool onlyDifference, bool wznawianie = false)
        {
            bool result = checkAllegroConnection();
            if (IsLicense && result)
            {
                var frm = new allegro_api.Formatki.a_aukcje_nowe(new DbConfigParameters(), GetConnStr(10), GetConnStr("13", 10), "13", GetERPDatabase(), ProgramName)
                {
                    MdiParent = this,
                    IdUstawienia = SklepId,
                    IdProgramu = GetProgram(),
                    uAllegro = uAllegro,
                    uProdukty = uProdukty,
                    uFtp = uFTP,
                    uSMTP = uSMTP,
                    evLog = evLog(),
                    ApplicationStartupPath = Application.StartupPath,
                    TrybPracy = trybPracy,
                    WithoutPrice = withoutPrice,
                    WithoutQty = withoutQty,
                    OnlyDifference = onlyDifference,
                    Wznawianie = wznawianie,
                    wTle = parametryLiniiPolecen.Exit
                };
                frm.Show();
            }
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// InitializeComponent wires the eBay items (their menu is hidden), "Opisy Propozycja" and
        /// "ponowienie?" to these handlers; nothing says what they do, so they do nothing.
        /// </summary>
        private void eBaymapowanieMenu_Click(object sender, EventArgs e)
        {
        }

        private void eBaykonfiguracjaMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eBayszablonyMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eBayWystawAukcjeMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eBayCennikiMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eBayZamowieniaMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void nowyOpisToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After its clean-up (bWliniaPolecen_DoWork) the command-line run starts its task: with the
        /// licence, the window the task names opens as its menu item opens it, in background mode
        /// (wTle: it starts its work after loading and closes when done), and the program closes
        /// with that window. A run told to close (Close), a task no window runs in the background,
        /// a missing licence or a window its handler did not open ends here, written to the event
        /// log as not run.
        /// </summary>
        private void bWliniaPolecen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                evLog().WriteEntry("bWliniaPolecen: " + e.Error.Message, bralaVik.Helpers.New.EventType.Error);
            }
            Form[] okna = MdiChildren;
            if (IsLicense && !parametryLiniiPolecen.Close)
            {
                switch (parametryLiniiPolecen.Polecenie)
                {
                    case parametryLiniiPolecen.Polecenia.Zamówienia: OtwarcieFormatkiZamowien(); break;
                    case parametryLiniiPolecen.Polecenia.Produkty: produktyToolStripMenuItem_Click(this, EventArgs.Empty); break;
                    case parametryLiniiPolecen.Polecenia.Statusy: statusyToolStripMenuItem_Click(this, EventArgs.Empty); break;
                    case parametryLiniiPolecen.Polecenia.Cechy: cechyProduktówToolStripMenuItem_Click(this, EventArgs.Empty); break;
                    case parametryLiniiPolecen.Polecenia.FakturyImport: OtwarcieFaktur(); break;
                    case parametryLiniiPolecen.Polecenia.ParagonyImport: OtwarcieParagonow(); break;
                    case parametryLiniiPolecen.Polecenia.Faktury: fakturyIZamówieniaToolStripMenuItem_Click(this, EventArgs.Empty); break;
                    case parametryLiniiPolecen.Polecenia.AktualizacjaAllegro: OtwarcieWystawiania((int)parametryLiniiPolecen.Metoda, parametryLiniiPolecen.WithoutPrice, parametryLiniiPolecen.WithoutQty, parametryLiniiPolecen.OnlyDifference, parametryLiniiPolecen.Wznawianie); break;
                }
            }
            Form okno = MdiChildren.Except(okna).FirstOrDefault();
            if (okno != null)
            {
                okno.FormClosed += (s, a) => Close();
                return;
            }
            evLog().WriteEntry(string.Format("Task {0} not run{1}", GetAction(parametryLiniiPolecen.Polecenie), IsLicense ? "." : ": no licence."), bralaVik.Helpers.New.EventType.Error);
            Close();
        }

        /// <summary>
        /// bWtemp is wired in InitializeComponent but nothing starts it: it has no work.
        /// </summary>
        private void bWtemp_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bWtemp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
