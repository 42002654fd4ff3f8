/*
 * Menu handlers on the main MDI form that open child windows for shop images, stock, FTP,
 * categories, orders, virtual products, marketplace mapping, configuration and orders, web-service
 * install, and database backup and restore. Most handlers first test IsLicense and one or more
 * connection checks, then build the window, copy the form's shared state onto it (SklepId,
 * FirmaId, settings objects such as uProdukty and uWebserwis, connection strings), set MdiParent
 * and call Show; otherwise they show a warning. The shop-orders path runs through
 * OtwarcieFormatkiZamowien, which also requires CheckDostawaVAT to pass and feeds command-line
 * values from parametryLiniiPolecen into the window. Hovering over the orders item starts
 * hoverTimer, and its tick asks for order IDs or numbers, puts them into parametryLiniiPolecen for
 * a single open, then puts the previous lists back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using AllegroDescriptionEditor;
using allegro_api;
using allegro_api.Formatki.Allegro;
using bralaVik.Rejestry.Helpers;
using ixraLio;
using ixraLio.formatki;
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.model;
using Telerik.WinControls.UI;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the images window with no license or connection check, handing it the form's
        /// uObrazki object and the current SklepId.
        /// </summary>
        private void zdjęciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wapro2sklep.Formatki.Sklep.s_img formatkaObrazki = new wapro2sklep.Formatki.Sklep.s_img();
            formatkaObrazki.MdiParent = this;
            formatkaObrazki.uObrazki = this.uObrazki;
            formatkaObrazki.IdUstawienia = SklepId;
            formatkaObrazki.Show();
        }

        private void stanMagazynowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both checks run before the license test, so both run even when no license is
            // present.
            bool connWEB = this.checkWebConnection();
            bool connAllegro = this.checkAllegroConnection();
            // The stock window opens when licensed and when at least one of the two connections
            // answers.
            if (IsLicense && (connWEB || connAllegro))
            {
                // The second connection string targets the database named by StringTable entry
                // 4832, the first uses only the numeric argument.
                s_mag m = new s_mag(GetConnStr(10), GetConnStr(StringTable.Get(4832), 10));
                m.FirmaId = FirmaId;
                m.IdUstawienia = SklepId;
                m.MdiParent = this;
                m.uProdukty = this.uProdukty;
                m.Show();
            }
            else
            {
                // Only the web check picks the message: if it failed, the connection warning is
                // shown; if it passed, reaching here means IsLicense was false, so the license
                // warning is shown.
                if (!connWEB)
                {
                    MessageBox.Show(StringTable.Get(17872), StringTable.Get(18112), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
        private void fTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the FTP directory window on the form's uFTP settings, with no license or
            // connection check.
            ftp_katalog f = new ftp_katalog(this.uFTP);
            f.MdiParent = this;
            f.HelpSubiekt = true;
            f.Show();
        }

        /// <summary>
        /// Returns false when any delivery method of the current shop has a symbol (SKU) but no tax
        /// rate, or when the query throws; true otherwise. The caller opens the shop orders window
        /// only on true.
        /// </summary>
        private bool CheckDostawaVAT()
        {
            bool res = true;
            try
            {
                using (var db = new emow2s(GetConnStr(StringTable.Get(4832), 10)))
                {
                    // Null and empty strings both count: a delivery with SKU "" is ignored, and
                    // one with TAX "" counts as missing its rate. Whitespace-only values are not
                    // treated as empty.
                    var countDelivery = db.Deliveries.Count(x => x.delivery_Setting == Form1.SklepId && (x.delivery_SKU != null && x.delivery_SKU != String.Empty) && (x.delivery_TAX==null || x.delivery_TAX==string.Empty));
                    if (countDelivery > 0)
                    {
                        res = false;
                        var plDelivery = StringExtensions.PlCount(countDelivery, "forma dostawy", "formy dostawy", "form dostawy");
                        // Polish verb agreement: 2, 3 or 4 deliveries give "mają", while 1 and 5
                        // or more give "ma"; PlCount picks the noun form the same way from its
                        // three variants.
                        var plDelivery2 = ((countDelivery > 1 && countDelivery < 5) ? "mają" : "ma");
                        var cDialog = new dlgLoadFromProduct($@"Nie można wykonać synchronizacji zamówień!
Dotychczas {plDelivery} {plDelivery2} symbol, a nie {plDelivery} nie ma przyporządkowanej stawki PODATKU.
Poproszę popraw to w programie Wapro2Sklep przechodząc do Formy dostaw / płatności.", "Uwaga!", "Tak", "Nie");
                        cDialog.StartPosition = FormStartPosition.CenterScreen;
                        cDialog.DialogResult = DialogResult.OK;
                        // Shown modally, so the caller's stop message in OtwarcieFormatkiZamowien
                        // appears only after this dialog is closed.
                        cDialog.ShowDialog();
                    }
                }
            }
            catch(Exception)
            {
                // Any failure, such as an unreachable database, returns false with no dialog here,
                // so the user sees only the caller's generic stop message.
                res = false;
            }

            return res;
        }

        private void zamówieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OtwarcieFormatkiZamowien();
        }

        /// <summary>
        /// Shared by the menu click and the hover-timer path; it needs a license, a working web
        /// connection and a passing CheckDostawaVAT before the orders window is built.
        /// </summary>
        private void OtwarcieFormatkiZamowien()
        {
            bool webConnLicenсeAkt = this.checkWebConnection();
            if (IsLicense && webConnLicenсeAkt)
            {
                if (CheckDostawaVAT())
                {
                    var formatka = new s_zam(GetConnStr(10), GetConnStr(StringTable.Get(4832), 10), GetProgram(), Form1.uLicencja.User, Form1.uLicencja.Pwd);
                    formatka.IdUstawienia = SklepId;
                    formatka.FirmaId = FirmaId;
                    formatka.MdiParent = this;
                    formatka.wTle = parametryLiniiPolecen.Exit;
                    formatka.EnableB2B = IsB2B(Form1.uLicencja.Webserwis);
                    formatka.EnableModule2sklep = Is2sklep(Form1.uLicencja.Webserwis);
                    // Order IDs to reprocess from the command line are passed on only if the user
                    // answers Yes; on No the window gets none.
                    if (Form1.parametryLiniiPolecen.ReprocessOrderIDs.Count > 0)
                    { 
                        if (MessageBox.Show(StringTable.Get(20828), StringTable.Get(20990), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            formatka.ReprocessOrderIDs = Form1.parametryLiniiPolecen.ReprocessOrderIDs;
                        }
                    }
                    
                    // OneOrderIDs takes priority: when both lists have entries, Numbers is
                    // ignored. HoverTimer_Tick relies on this by clearing Numbers whenever it
                    // fills OneOrderIDs.
                    if (Form1.parametryLiniiPolecen.OneOrderIDs.Count > 0)
                    {
                        formatka.OneOrderIDs = Form1.parametryLiniiPolecen.OneOrderIDs;
                    }
                    else
                        if (Form1.parametryLiniiPolecen.Numbers.Count > 0)
                    {
                        formatka.OrderNumbers = Form1.parametryLiniiPolecen.Numbers;
                    }

                    // The module license is looked up twice with the same key, once for the user
                    // and once for the password.
                    formatka.BWSUser = uLicencjaModule(StringTable.Get(8476)).User;
                    formatka.BWSPwd = uLicencjaModule(StringTable.Get(8476)).Pwd;

                    // A command-line Update flag forces order updates on; without it the stored
                    // ZamUpdate setting decides.
                    if (Form1.parametryLiniiPolecen.Update)
                    {
                        formatka.ZamUpdate = true;
                    }
                    else
                    {
                        formatka.ZamUpdate = this.uProdukty.ZamUpdate;
                    }
                    //Dni wykonywania update'u zamówień
                    int ileDni = -1 * this.uProdukty.ZamowieniaZPrzed;
                    //Jeżeli w linii poleceń została podana wartość niż wstaw ją.
                    if (Form1.parametryLiniiPolecen.Days > 0)
                    {
                        ileDni = -1 * Form1.parametryLiniiPolecen.Days;
                    }
                    // Example: ZamowieniaZPrzed = 7 with no command-line days gives ileDni = -7,
                    // so orders from 7 days back are updated; Days = 3 gives -3 instead. Days of 0
                    // or below keep the stored value.
                    DateTime daneTime = DateTime.Now.AddDays(ileDni);
                    formatka.uProdukty = uProdukty;
                    formatka.uSMTP = uSMTP;
                    formatka.uWebserwis = uWebserwis;
                    formatka.ZamUpdateData = daneTime;
                    formatka.evLog = evLog();
                    formatka.uSMS = uSMS;
                    formatka.UpdateOrderShopStatus = parametryLiniiPolecen.UpdateOrderShopStatus;
                    formatka.UpdateOrderOnlyStatus = parametryLiniiPolecen.UpdateOrderOnlyStatus;
                    formatka.UpdateOrderOnlyPayment = parametryLiniiPolecen.UpdateOrderOnlyPayment;
                    formatka.UpdateOrderOnlyPackage = parametryLiniiPolecen.UpdateOrderOnlyPackage;
                    formatka.WithOutPaymentTransaction = parametryLiniiPolecen.WithOutPaymentTransaction;
                    formatka.CurrentStates = parametryLiniiPolecen.CurrentStates;
                    formatka.CurrentSources = parametryLiniiPolecen.CurrentSources;
                    // Show is not modal and returns at once, so a caller that changes
                    // parametryLiniiPolecen afterwards does not affect this window's already
                    // assigned properties.
                    formatka.Show();
                }
                else
                {
                    // Reached when CheckDostawaVAT failed, either after its dialog or silently
                    // after an exception.
                    MessageBox.Show(StringTable.Get(21060), StringTable.Get(21262), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // As in the stock handler, a failed web check wins over the license message.
                if (!webConnLicenсeAkt)
                {
                    MessageBox.Show(StringTable.Get(17872), StringTable.Get(18112), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Records that the orders window is the target, then starts hoverTimer; if the pointer
        /// leaves before the timer fires, MouseLeave stops it and nothing happens.
        /// </summary>
        private void zamówieniaToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            _openDocument = OpenDocument.Orders;
            this.hoverItem = sender as System.Windows.Forms.ToolStripMenuItem;
            hoverModeTriggered = false;
            hoverTimer.Start();
        }

        private void zamówieniaToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            hoverTimer.Stop();
        }

        /// <summary>
        /// The timer is stopped first so the prompt appears once per hover; hoverModeTriggered
        /// stays true until the next MouseEnter resets it.
        /// </summary>
        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            hoverTimer.Stop();
            if(this.hoverItem != null && !this.hoverModeTriggered)
            {
                this.hoverModeTriggered = true;
                // A blank or cancelled input leaves parametryLiniiPolecen untouched and opens
                // nothing.
                string input = InputBox.Show(StringTable.Get(21322), StringTable.Get(21448));
                if (!string.IsNullOrWhiteSpace(input))
                {
                    List<string> inputItems = new List<string>();
                    // Splits on commas and semicolons and keeps empty pieces, so "12," yields "12"
                    // and "". Split always returns at least one element, so inputItems is never
                    // empty here.
                    string[] inputItemsArray = input.Split(new char[]
                    {
                    ',', ';'
                    });
                    foreach (var item in inputItemsArray)
                    {
                        inputItems.Add(item);
                    }

                    if (inputItems.Count > 0)
                    {
                        // The current lists are saved so they can be put back once the window has
                        // been opened with the typed values.
                        var oneOrderIDs = parametryLiniiPolecen.OneOrderIDs;
                        var numbers = parametryLiniiPolecen.Numbers;

                        // When the configured web-service type is in this list, entries are used
                        // as raw order numbers; otherwise they are parsed as numeric order IDs.
                        bool isX = new List<string>
                        {
                            StringTable.Get(21488),
                            StringTable.Get(21510),
                            StringTable.Get(21524),
                            StringTable.Get(21536),
                            StringTable.Get(21510),
                            StringTable.Get(21552)
                        }.Contains(this.uWebserwis.typWebserwisu);
                        // With a single entry in number mode, Numbers becomes a one-element list
                        // holding that entry unchanged, e.g. "A/12" stays "A/12".
                        if (isX && inputItems.Count == 1)
                        {
                            parametryLiniiPolecen.Numbers = new List<string>
                            {
                                inputItems[0]
                            };
                        }
                        else if (inputItems.Count == 1)
                        {
                            if (isX)
                            {
                                parametryLiniiPolecen.Numbers = inputItems;
                            }
                            else
                            {
                                parametryLiniiPolecen.Numbers = new List<string>();
                                // Non-numeric entries, including blanks left by a trailing
                                // separator, e.g. "12,", are skipped. Zero
                                // and negative IDs are dropped, so "5,0,-3" gives [5]. Numbers is
                                // cleared so the orders window takes the ID path only.
                                parametryLiniiPolecen.OneOrderIDs = (from x in inputItems
                                                                          select ParseOrderId(x) into x
                                                                          where x > 0
                                                                          select x).ToList<int>();
                            }
                        }
                        else if (inputItems.Count > 1)
                        {
                            if (isX)
                            {
                                parametryLiniiPolecen.Numbers = inputItems;
                            }
                            else
                            {
                                parametryLiniiPolecen.Numbers = new List<string>();
                                // Same parsing as the single-entry case: "101; 102" gives [101,
                                // 102], because int.TryParse accepts surrounding whitespace.
                                parametryLiniiPolecen.OneOrderIDs = (from x in inputItems
                                                                          select ParseOrderId(x) into x
                                                                          where x > 0
                                                                          select x).ToList<int>();
                            }
                        }

                        // Opens the window that the MouseEnter handler recorded in _openDocument.
                        switch (_openDocument)
                        {
                            case OpenDocument.Orders:
                                OtwarcieFormatkiZamowien();
                                break;
                            case OpenDocument.Receipts:
                                OtwarcieParagonow();
                                break;
                            case OpenDocument.Invoices:
                                OtwarcieFaktur();
                                break;
                            default:
                                return;
                        }
                        // The properties are reassigned, not cleared in place, so the window keeps
                        // the lists it was given while later opens, such as a plain menu click,
                        // see the earlier values again.
                        parametryLiniiPolecen.OneOrderIDs = oneOrderIDs;
                        parametryLiniiPolecen.Numbers = numbers;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for anything int.TryParse rejects, such as "abc", "" or a value beyond int
        /// range; callers drop it with their "&gt; 0" filter.
        /// </summary>
        private static int ParseOrderId(string value)
        {
            int id;
            return int.TryParse(value, out id) ? id : 0;
        }

        /// <summary>
        /// Categories window: needs a license and a working web connection, and gets both a general
        /// and a database-specific connection string.
        /// </summary>
        private void kategoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool webConnLicenсeAkt = this.checkWebConnection();
            if (IsLicense && webConnLicenсeAkt)
            {
                // GetConnemoDB(0) supplies the second constructor connection, while ConnStrEmo is
                // set separately from the database named by entry 4832.
                s_kategorie formatka = new s_kategorie(GetConnStr(10), GetConnemoDB(0));
                formatka.IdUstawienia = SklepId;
                formatka.IdProgramu = GetProgram();
                formatka.FirmaId = FirmaId;
                formatka.MdiParent = this;
                formatka.uProdukty = uProdukty;
                formatka.uWebserwis = uWebserwis;
                formatka.ConnStrEmo = GetConnStr(StringTable.Get(4832), 10);
                formatka.Show();
            }
            else
            {
                if (!webConnLicenсeAkt)
                { 
                    MessageBox.Show(StringTable.Get(17872), StringTable.Get(18112), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Virtual products need only a license; no connection is checked.
        /// </summary>
        private void wirtualneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                a_wirtualne aw = new a_wirtualne(GetConnStr(StringTable.Get(4832), 10), GetConnStr(10), StringTable.Get(4848));
                aw.IdProgramu = GetProgram();
                aw.IdUstawienia = SklepId;
                aw.MagazynId = (GetMagazynId()).ToString();
                aw.eventLog = evLog();
                aw.MdiParent = this;
                // The product name and symbol column settings come from uProdukty, so the window
                // follows the shop's configured columns.
                aw.KolumnaNazwa = this.uProdukty.SklepNazwaProduktu;
                aw.KolumnaSymbol = this.uProdukty.SklepSymbolProduktu;
                aw.Show();
            }
            else
            {
                MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mapowanieAukcjetoolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Despite its name, connWEB holds the result of the marketplace connection check only;
            // the web connection is not tested here.
            bool connWEB = this.checkAllegroConnection();
            if (IsLicense && connWEB)
            {
                a_kategorie a_k = new a_kategorie(GetConnStr(10), StringTable.Get(4848), StringTable.Get(4832), GetERPDatabase());
                a_k.uAllegro = this.uAllegro;
                a_k.evLog = evLog();
                // The category tree is used when uProdukty.MapKatAsort is off; when it is on,
                // KatTree is false.
                a_k.KatTree = !uProdukty.MapKatAsort;
                a_k.IdProgramu = GetProgram();
                a_k.IdUstawienia = SklepId;
                a_k.FirmaId = FirmaId;
                a_k.MagazynId = GetMagazynId();
                a_k.MdiParent = this;
                a_k.ConnStrEmo = GetConnStr(StringTable.Get(4832), 10);
                a_k.Show();
            }
            else
            {
                if (!connWEB)
                {
                    MessageBox.Show(StringTable.Get(21580), StringTable.Get(18112), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Marketplace configuration needs only a license; the connection is not tested before
        /// opening.
        /// </summary>
        private void konfiguracjaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                string hashLIC = string.Empty;
                // The window receives a SHA-1 hash of the license password, or an empty string
                // when the password is null or whitespace.
                if (!string.IsNullOrWhiteSpace(uLicencja.Pwd))
                {
                    hashLIC = uLicencja.Pwd.SHA1();
                }
                czyJestPolaczenieAllegro = null;
                a_konfiguracja f = new a_konfiguracja(GetConnStr(10), GetConnStr(StringTable.Get(4832), 10), StringTable.Get(4832), StringTable.Get(4848));
                f.uAllegro = this.uAllegro;
                f.IdProgramu = GetProgram();
                f.IdUstawienia = SklepId;
                f.FirmaId = FirmaId.ToString();
                int magazynId = GetMagazynId();
                f.MagId = magazynId.ToString();
                f.evLog = evLog();
                f.MdiParent = this;
                f.HashLicencji = hashLIC;
                f.Show();
            }
            else
            {
                MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void zamówieniaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Marketplace orders require a license and a working marketplace connection.
            bool connWEB = this.checkAllegroConnection();
            if (IsLicense && connWEB)
            {
                a_zamowienia a_z = new a_zamowienia(new DbConfigParameters(), GetConnStr(10), GetConnStr(StringTable.Get(4832), 10), StringTable.Get(4832), GetERPDatabase(), StringTable.Get(4848));
                a_z.IdFirmy = FirmaId;
                a_z.IdProgramu = GetProgram();
                a_z.IdUstawienia = SklepId;
                a_z.evLog = evLog();
                a_z.uAllegro = this.uAllegro;
                a_z.MdiParent = this;
                a_z.uProdukty = uProdukty;
                // The VAT mapping comes from the shop-orders window's static helper for the
                // current shop, so both order windows use one mapping.
                a_z.VatMaps = s_zam.GetVatMap(SklepId);
                a_z.Show();
            }
            else
            {
                if (!connWEB)
                {
                    MessageBox.Show(StringTable.Get(21580), StringTable.Get(18112), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(18134), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void webserwisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Installation is offered only for web-service types that this helper accepts; other
            // types get an information message.
            if (ixraLio.Eksport.Interface.Pomocnicze.CzyInstlacjaWebserwisu(this.uWebserwis.typWebserwisu))
            {
                if (!string.IsNullOrEmpty(uLicencja.Webserwis))
                {

                    var wersja = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    // The format string from entry 12636 receives the Major, Minor and Build parts
                    // of the running assembly's version; Revision is not passed.
                    var wersjaTYP = String.Format(StringTable.Get(12636), wersja.Major.ToString(), wersja.Minor.ToString(), wersja.Build.ToString());

                    ins_webserwis f = new ins_webserwis();
                    f.HelpSubiekt = true;
                    f.uFTP = this.uFTP;
                    f.uLicencja = uLicencja;
                    f.uWebserwis = this.uWebserwis;
                    f.uMySQL = this.uMySQL;
                    f.Id_softu = 13;
                    // ConfigurationManager.AppSettings returns null for a missing key, and
                    // ToString on null throws, so these three keys must exist in the
                    // configuration.
                    f.HelpWIkomunikat = ConfigurationManager.AppSettings[StringTable.Get(21826)].ToString();
                    f.HelpWIwebError = ConfigurationManager.AppSettings[StringTable.Get(21860)].ToString();
                    f.HelpWIwebError2 = ConfigurationManager.AppSettings[StringTable.Get(21892)].ToString();
                    f.Wersja_softu = wersjaTYP;
                    f.Sote = true;
                    f.MdiParent = this;
                    f.evLog = evLog();
                    // The window is labelled with the name of the current shop setting, looked up
                    // through the database named by entry 4832.
                    f.NazwaUstawienia = ixraLio.ERP.baza.sklepy.GetName(SklepId, GetConnStr(StringTable.Get(4832), 10));
                    f.Show();

                }
                else
                {
                    MessageBox.Show(StringTable.Get(21926), StringTable.Get(18300), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(StringTable.Get(22126), StringTable.Get(22412), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void kopiaBazyDanychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Backup opens with no license check and needs only the general connection string.
            ins_backup f = new ins_backup(GetConnStr(10));
            f.MdiParent = this;
            f.EmoBaza = StringTable.Get(4832);
            f.App = StringTable.Get(4848);
            f.Show();
        }

        private void odtworzenieBazyDanychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ins_restore f = new ins_restore(GetConnStr(10));
            f.MdiParent = this;
            f.EmoBaza = StringTable.Get(4832);
            f.Mssql = StringTable.Get(22434);
            f.App = StringTable.Get(4848);
            f.Show();
            // The handler is attached after Show; this works because the window can only close
            // later, once control returns to the message loop.
            f.FormClosed += new FormClosedEventHandler(this.FRest_FormClosed);
        }

        /// <summary>
        /// After a restore, the default settings are reloaded from the database, since the restored
        /// data may hold a different default setting; the static SklepId is updated before
        /// SetUstawienieId applies it.
        /// </summary>
        private void FRest_FormClosed(object sender, FormClosedEventArgs e)
        {
            SklepId = this.ZaladujUstawieniaDomyslne();
            this.SetUstawienieId(SklepId);
        }
    }
}
