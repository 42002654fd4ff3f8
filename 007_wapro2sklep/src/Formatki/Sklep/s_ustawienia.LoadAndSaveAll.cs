/*
 * Sets up and saves the shop settings form. On load, the handler prepares help and links. When a
 * marketplace is being edited, it creates the web service and product settings objects and removes
 * the tabs that do not apply to a marketplace. It then shows, hides, enables or locks
 * product-update check boxes according to the web service type, and finally starts the background
 * loader behind a waiting indicator. Saving goes through ZapiszWszystko: the Zapisz* helpers first
 * copy control values into the shared settings objects (uProdukty, uDB, uSMTP, uSMS), and only
 * then are those objects saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ixraLio;
using ixraLio.ERP;
using calbetro.Connection;
using lormeVan;
using wapro2sklep.Helpers;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        #region /// Load

        /// <summary>
        /// Runs once when the form opens. Everything here that removes tabs or changes check box
        /// states finishes before bWLoad starts, so the worker starts after the form's layout has
        /// been trimmed.
        /// </summary>
        private void s_ustawienia_Load(object sender, EventArgs e)
        {
            // Pressing F1 opens the topic given by the keyword inside the help namespace set on
            // the provider.
            HelpProvider hp = new HelpProvider();
            hp.HelpNamespace = StringList.UstawieniaStrona;
            hp.SetHelpNavigator(this, HelpNavigator.Topic);
            hp.SetHelpKeyword(this, StringList.UstawieniaSklepProduktyWszystkie);

            // The link area starts at the first character and spans up to 100 characters, and the
            // address is stored as that link's data.
            linkVies.Links.Add(0, 100, "https://ec.europa.eu/taxation_customs/vies");

            if (MarketPlaceId > 0)
            {
                // Both settings objects use the same connection string from module index 10. The
                // section name ("Webserwis" here, "Produkty" on the next line) sets them apart,
                // and both are keyed by IdUstawienia and MarketPlaceId.
                uWebserwis = new bralaVik.Rejestry.Helpers.Webserwis(Form1.GetConnStr(calbetro.Connection.EmoConnectionStringManager.Modules, 10), "Webserwis", IdUstawienia, MarketPlaceId);
                uProdukty = new bralaVik.Rejestry.Helpers.Produkty(Form1.GetConnStr(calbetro.Connection.EmoConnectionStringManager.Modules, 10), "Produkty", IdUstawienia, MarketPlaceId);
            }

            // In marketplace edit mode the window only shows marketplace-relevant pages, so the
            // global and integration-specific tabs are taken out of three nested tab containers.
            if (MarketPlaceId > 0)
            {
                this.Text = string.Format(StringList.UstawieniaTytulEdycja, MarketPlaceName);

                // ControlCollection.Remove does nothing when the control is not in that
                // collection, so removing a page from a container that does not hold it is
                // harmless.
                tabUstawienia.Controls.Remove(tab2sklep);
                tabUstawienia.Controls.Remove(tabModuleBSW);
                tabUstawienia.Controls.Remove(tabSMS);
                tabUstawienia.Controls.Remove(tabUstawSMTP);
                tabUstawienia.Controls.Remove(tabWieleBazSerwery);
                tabUstawienia.Controls.Remove(tabWieleBazkonfiguracja);
                tabUstawienia.Controls.Remove(tabWieleSerweryDodaj);
                tabUstawienia.Controls.Remove(tabCechy);
                tabUstawienia.Controls.Remove(tPustawienia);
                tabUstawienia.Controls.Remove(tabUser);

                // tabDostepnosc is also removed from tabSubSubiekt below. A control has only one
                // parent, so only the call on its actual container has an effect.
                tabSklep.Controls.Remove(tabDostepnosc);
                tabSklep.Controls.Remove(tabZamowienia);
                tabSklep.Controls.Remove(tabFiltr);
                tabSklep.Controls.Remove(tabWzorceWydrukow);
                tabSklep.Controls.Remove(tabDocuments);
                
                tabSubSubiekt.Controls.Remove(tabProduktySklep);
                tabSubSubiekt.Controls.Remove(tabDostepnosc);
                tabSubSubiekt.Controls.Remove(tabKomunikaty);
                tabSubSubiekt.Controls.Remove(tabUwagi);
                tabSubSubiekt.Controls.Remove(tabPlatnosci);
                tabSubSubiekt.Controls.Remove(tabDostawy);
                tabSubSubiekt.Controls.Remove(tabDostawca);
                tabSubSubiekt.Controls.Remove(tabPaymentMap);
                tabSubSubiekt.Controls.Remove(tabStatusMap);
                tabSubSubiekt.Controls.Remove(tabMapVAT);
                tabSubSubiekt.Controls.Remove(tabStasusyMapowanie);
                tabSubSubiekt.Controls.Remove(tabSource);
                tabSubSubiekt.Controls.Remove(tabMapDocs);
                tabSubSubiekt.Controls.Remove(tabAdditionalFields);
                tabSubSubiekt.Controls.Remove(tabEvents);

            }

            // The user list is loaded only for the main settings (MarketPlaceId of 0), not when
            // editing a marketplace.
            if (MarketPlaceId == 0)
            {
                ZaladujUzytkownikow();
            }

            // From here on uWebserwis.typWebserwisu is read whatever MarketPlaceId is, so
            // uWebserwis must already refer to an object at this point.
            if (!IsChoiceUpdated(uWebserwis.typWebserwisu))
            {
                // The update-options page sits inside tabProduktySklep. This removal still works
                // when tabProduktySklep itself was taken out above, because it only detaches the
                // child page.
                tabProduktySklep.Controls.Remove(tabOpcjeAktualizacji);
            }

            if (!ixraLio.Eksport.zamowienia.IsInvoice(uWebserwis.typWebserwisu))
            {
                // The invoice and receipt pages stay only when the web service type supports those
                // document kinds, as reported by the IsInvoice and IsReceipts checks.
                tabSubSubiekt.TabPages.Remove(tabFaktury);
            }

            if (!ixraLio.Eksport.zamowienia.IsReceipts(uWebserwis.typWebserwisu))
            {
                tabSubSubiekt.TabPages.Remove(tabParagony);
            }

            if (!EnableB2B)
            {
                // The B2B page stays only when EnableB2B is set.
                tabSubSubiekt.TabPages.Remove(tabB2B);
            }

            // The chain compares the type name exactly and case-sensitively. A type that matches
            // no branch keeps the check box states from the designer and from the loader.
            if (uWebserwis.typWebserwisu == "Presta")
            {
                // For Presta the settings flags are written directly as well as on the boxes.
                // ZapiszCzyAktualizowac later copies the boxes back over the same properties, so
                // these values persist only if the box states still agree at save time.
                uProdukty.CzyWymiary = false;
                uProdukty.CzyVAT = true;
                uProdukty.CzyStatusSzybka = false;
                uProdukty.CzyDostepnosc = false;
                uProdukty.CzyPolecany = false;
                uProdukty.CzyPriorytety = false;
                chkCzyStatusSzybka.Enabled = false;
                chkCzyDostepnosci.Enabled = false;
                uProdukty.CzyVATSzybka = true;
                // VAT and quick VAT updates are forced on and locked, so the user cannot turn them
                // off for Presta.
                chkCzyVAT.Checked = true;
                chkCzyVAT.Enabled = false;
                chkCzyVATSzybka.Checked = true;
                chkCzyVATSzybka.Enabled = false;
                chkCzyPolecany.Enabled = false;
                chkCzyPriorytety.Enabled = false;
                chkCzyWymiary.Enabled = false;
                chkCzyDodatkoweOpcjeProduktu.Enabled = false;

            }
            else if (uWebserwis.typWebserwisu == "Woocommerce")
            {
                // For Woocommerce each unsupported option is cleared in the settings object and
                // its box is disabled, so the user cannot re-enable it.
                uProdukty.CzyVATSzybka = false;
                uProdukty.CzyCenaSRP = false;
                uProdukty.CzyWidokSzybka = false;
                uProdukty.CzyStatusSzybka = false;
                uProdukty.CzyCzasSzybka = false;
                uProdukty.CzyPolecany = false;
                uProdukty.CzyJM = false;
                uProdukty.CzyDodatkoweOpcjeProduktu = false;
                uProdukty.CzyCenaSRP = false;
                uProdukty.CzyDostepnosc = false;
                uProdukty.CzyCzasDostepnosci = false;
                uProdukty.CzyPriorytety = false;
                uProdukty.CzyWymiary = false;

                chkCzyVATSzybka.Enabled = false;
                chkCzySRPSzybka.Enabled = false;
                chkCzyWidokSzybka.Enabled = false;
                chkCzyStatusSzybka.Enabled = false;
                chkCzyCzasSzybka.Enabled = false;
                chkCzyPolecany.Enabled = false;
                chkCzyDodatkoweOpcjeProduktu.Enabled = false;
                chkCzyJM.Enabled = false;
                chkCzyCenaSRP.Enabled = false;
                chkCzyDostepnosci.Enabled = false;
                chkCzyCzasDostepnosci.Enabled = false;
                chkCzyPriorytety.Enabled = false;
                chkCzyWymiary.Enabled = false;
            }
            else if (uWebserwis.typWebserwisu == "Click")
            {
                // For Click the options are hidden instead of disabled, so these boxes do not
                // appear at all.
                chkCzySEO.Visible = false;
                chkCzyCenaSRP.Visible = false;
                chkCzyDostepnosci.Visible = false;
                chkCzyCzasDostepnosci.Visible = false;
                chkCzyPriorytety.Visible = false;
                chkCzyDodatkoweOpcjeProduktu.Visible = false;
            }
            else if (uWebserwis.typWebserwisu == "Subiekt")
            {
                // For Subiekt the gBCzyDokladna group is enabled, and the availability,
                // visibility, SRP and quick-update boxes are both unchecked and disabled. This
                // keeps a saved value of true from coming back through ZapiszCzyAktualizowac.
                gBCzyDokladna.Enabled = true;
                chkCzyCzasDostepnosci.Enabled = false;
                chkCzyCzasDostepnosci.Checked = false;
                chkCzyDostepnosci.Enabled = false;
                chkCzyDostepnosci.Checked = false;
                chkCzyWidok.Enabled = false;
                chkCzyWidok.Checked = false;
                chkCzyCenaSRP.Enabled = false;
                chkCzyCenaSRP.Checked = false;
                chkCzyVATSzybka.Enabled = false;
                chkCzyVATSzybka.Checked = false;
                chkCzyWidokSzybka.Enabled = false;
                chkCzyWidokSzybka.Checked = false;
                chkCzyStatusSzybka.Enabled = false;
                chkCzyStatusSzybka.Checked = false;
                chkCzyCzasSzybka.Enabled = false;
                chkCzyCzasSzybka.Checked = false;
                chkCzySRPSzybka.Enabled = false;
                chkCzySRPSzybka.Checked = false;
            }
            else if (uWebserwis.typWebserwisu == "Shoplo")
            {
                // For Shoplo the boxes are only disabled. Their checked state is left as loaded,
                // so ZapiszCzyAktualizowac will still save whatever they hold.
                chkCzyCenaSRP.Enabled = false;
                chkCzyCzasDostepnosci.Enabled = false;
                chkCzyCzasSzybka.Enabled = false;
                chkCzyDodatkoweOpcjeProduktu.Enabled = false;
                chkCzyJM.Enabled = false;
                chkCzyWymiary.Enabled =false;
                chkCzySEO.Enabled = false;
                chkCzyPolecany.Enabled = false;
                chkCzyPriorytety.Enabled = false;
                chkCzyCzasSzybka.Enabled = false;
                chkCzyDostepnosci.Enabled = false;
                chkCzyStatusSzybka.Enabled = false;
                chkCzyVATSzybka.Enabled = false;
                chkCzySRPSzybka.Enabled = false;
                chkCzyWidokSzybka.Enabled = false;
            }
            else if(uWebserwis.typWebserwisu == "Shoper")
            {
                // For Shoper each unsupported option is disabled and unchecked. Availability and
                // the quick status update are explicitly enabled.
                chkCzyCenaSRP.Enabled = false;
                chkCzyCenaSRP.Checked = false;

                chkCzyCzasDostepnosci.Enabled = false;
                chkCzyCzasDostepnosci.Checked = false;

                chkCzyDodatkoweOpcjeProduktu.Enabled = false;
                chkCzyDodatkoweOpcjeProduktu.Checked = false;

                chkCzyPolecany.Enabled = false;
                chkCzyPolecany.Checked = false;

                chkCzyPriorytety.Enabled = false;
                chkCzyPriorytety.Checked = false;

                chkCzyDostepnosci.Enabled = true;
                chkCzyStatusSzybka.Enabled = true;

                chkCzyJM.Enabled = false;
                chkCzyJM.Checked = false;

                chkCzySRPSzybka.Checked = false;
                chkCzySRPSzybka.Enabled = false;

                // This re-enables chkCzyPolecany after it was disabled a few lines above. The net
                // result is a box that starts unchecked but can be ticked.
                chkCzyPolecany.Enabled = true;

                chkCzyCzasSzybka.Enabled = false;
                chkCzyCzasSzybka.Checked = false;
            }
            else if (uWebserwis.typWebserwisu == "MagentoRest" || uWebserwis.typWebserwisu == "MagentoSOAP")
            {
                // The REST and SOAP Magento variants share one setup: most fields and quick
                // updates are enabled, while SRP, recommended, extra product options and
                // priorities are unchecked and locked off.
                chkCzyVATSzybka.Enabled = true;
                chkCzyCenaSzybka.Enabled = true;
                chkCzySRPSzybka.Enabled = false;
                chkCzySRPSzybka.Checked = false;
                chkCzyStanSzybka.Enabled = true;
                chkCzyWidokSzybka.Enabled = true;
                chkCzyStatusSzybka.Enabled = true;
                chkCzyCzasSzybka.Enabled = true;
                chkCzyPolecany.Enabled = false;
                chkCzyPolecany.Checked = false;
                chkCzyDodatkoweOpcjeProduktu.Checked = false;
                chkCzyDodatkoweOpcjeProduktu.Enabled = false;
                chkCzyNazwa.Enabled = true;
                chkCzyOpis.Enabled = true;
                chkCzyKrotkiOpis.Enabled = true;
                chkCzySEO.Enabled = true;
                chkCzyProducent.Enabled = true;
                chkCzyKategoria.Enabled = true;
                chkCzyVAT.Enabled = true;
                chkCzyJM.Enabled = true;
                chkCzyCena.Enabled = true;
                chkCzyCenaSRP.Enabled = false;
                chkCzyCenaSRP.Checked = false;
                chkCzyStan.Enabled = true;
                chkCzyWaga.Enabled = true;
                chkCzyEAN.Enabled = true;
                chkCzyWidok.Enabled = true;
                chkCzyDostepnosci.Enabled = true;
                chkCzyCzasDostepnosci.Enabled = true;
                chkCzyPriorytety.Enabled = false;
                chkCzyPriorytety.Checked = false;
                chkCzyWymiary.Enabled = true;
            }
            else if (uWebserwis.typWebserwisu == "OpenQuick4" || uWebserwis.typWebserwisu == "OpenQuick5" || uWebserwis.typWebserwisu == "OpenQuick6" || uWebserwis.typWebserwisu == "OQ4 Plus")
            {
                // The OpenQuick family and OQ4 Plus only enable the txtCheckGroup field and change
                // nothing else.
                txtCheckGroup.Enabled = true;
            }
            else if (uWebserwis.typWebserwisu == "Shopgold" || uWebserwis.typWebserwisu == "Shopify")
            {
                // For Shopgold and Shopify, price, stock, VAT, visibility, SEO and producer are
                // forced on and locked. Dimensions are also locked, and checked.
                chkCzyCena.Enabled = false;
                chkCzyCena.Checked = true;
                chkCzyStan.Enabled = false;
                chkCzyStan.Checked = true;
                chkCzyVAT.Enabled = false;
                chkCzyVAT.Checked = true;
                chkCzyWidok.Enabled = false;
                chkCzyWidok.Checked = true;
                chkCzySEO.Enabled = false;
                chkCzySEO.Checked = true;
                chkCzyProducent.Enabled = false;
                chkCzyProducent.Checked = true;
                chkCzyCenaSRP.Checked = false;
                chkCzyCenaSRP.Enabled = false;
                chkCzyCzasDostepnosci.Enabled = false;
                chkCzyCzasDostepnosci.Checked = false;
                chkCzyPriorytety.Enabled = false;
                chkCzyPriorytety.Checked = false;
                chkCzyWymiary.Enabled = false;
                chkCzyWymiary.Checked = true;

                chkCzyNazwa.Enabled = true;
                chkCzyEAN.Enabled = true;
                chkCzyWaga.Enabled = true;
                chkCzyKrotkiOpis.Enabled = true;
                chkCzyOpis.Enabled = true;
                chkCzyKategoria.Enabled = true;
                chkCzyJM.Enabled = true;

                // Of the quick updates, only stock, price and VAT stay available for these two
                // types. The others are unchecked and disabled.
                chkCzyWidokSzybka.Enabled = false;
                chkCzyWidokSzybka.Checked = false;
                chkCzyStatusSzybka.Enabled = false;
                chkCzyStatusSzybka.Checked = false;
                chkCzySRPSzybka.Enabled = false;
                chkCzySRPSzybka.Checked = false;
                chkCzyStanSzybka.Enabled = true;
                chkCzyCenaSzybka.Enabled = true;
                chkCzyVATSzybka.Enabled = true;
                chkCzyCzasSzybka.Enabled = false;
                chkCzyCzasSzybka.Checked = false;

                chkCzyPolecany.Enabled = false;
                chkCzyPolecany.Checked = false;
                chkCzyDodatkoweOpcjeProduktu.Checked = false;
                chkCzyDodatkoweOpcjeProduktu.Enabled = false;
            }

            linkSMSAPI.Links.Add(0, 100, "https://smsapi.com/");

            // The waiting bar is attached to panelMain and fills it, so the main panel shows
            // progress while bWLoad runs.
            rWBMain.AssociatedControl = this.panelMain;
            rWBMain.Dock = DockStyle.Fill; rWBMain.StartWaiting();
            // The background load starts last. By then the tab set and the per-type check box
            // states above are already in place.
            bWLoad.RunWorkerAsync();
        }

        #endregion

        /// <summary>
        /// Tests the SMTP settings currently typed into the form.
        /// </summary>
        private void butSpr_Click(object sender, EventArgs e)
        {
            // ZapiszSMTP runs first so that uSMTP holds the entered values, not the ones loaded
            // earlier, when the test message is built.
            ZapiszSMTP();
            email props = new email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);
            props.SendTest(StringList.KomunikatSMTPTest);
            // An empty ErrMsg after SendTest counts as success. Otherwise the error text is shown
            // on a new line under the generic failure message.
            if (props.ErrMsg == string.Empty)
            {
                MessageBox.Show(this, StringList.KomunikatSMTPOk, StringList.MessageBoxTitleDone, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, StringList.KomunikatSMTPErr + Environment.NewLine + props.ErrMsg, StringList.KomunikatSMTPTitleErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #region // zapisz ustawienia
        
        /// <summary>
        /// Saves the whole form. Each Zapisz* helper fills its settings object from the controls,
        /// and the Save calls at the end persist those objects. Moving a Save above the helper that
        /// fills its object would store stale values.
        /// </summary>
        private void ZapiszWszystko()
        {
            Zapisz();
            ZapiszCechy();
            ZapiszWapro();
            ZapiszSklep();
            ZapiszSMTP();
            ZapiszError();
            ZapiszDBName();
            ZapiszWieleBazStany();
            ZapiszPolaWlasne();
            ZapiszCzyAktualizowac();
            ZapiszModul2Sklep();
            ZapiszSMS();
            // Several helpers (ZapiszModul2Sklep, ZapiszCzyAktualizowac, ZapiszError, ZapiszSklep)
            // all write into uProdukty, so its Save must come after all of them.
            uProdukty.Save();
            uSMS.Save();
            uSMTP.Save();
            uDB.Save();
        }

        /// <summary>
        /// Copies the order-import options of the 2sklep module into uProdukty.
        /// </summary>
        private void ZapiszModul2Sklep()
        {
            uProdukty.Sklep_OnlyOrder = chk2sklepOnlyOrder.Checked;
            uProdukty.Sklep_UpdateOrder = chk2sklepUpdateOrder.Checked;
            // With no selection the value falls back to 0. Otherwise the value is unboxed as int,
            // which needs the combo box's value member to be an int, or an InvalidCastException is
            // thrown.
            uProdukty.Sklep_Source = cb2SklepSource.SelectedValue != null ? (int)cb2SklepSource.SelectedValue : 0;
            uProdukty.Sklep_ChangeStatus = cb2sklepChangeStatus.SelectedValue != null ? (int)cb2sklepChangeStatus.SelectedValue : 0;
            uProdukty.Sklep_OrderSuffix = txt2sklepOrderSuffix.Text;
            uProdukty.Sklep_PaymentAsPaymentWithDeliveryMethod = chk2sklepPaymentAsPaymentWithDeliveryMethod.Checked;
            uProdukty.Sklep_COD = cb2SklepCOD.SelectedValue != null ? (int)cb2SklepCOD.SelectedValue : 0;
            // The channel id is a string. With no channel selected, "-" is stored instead of null.
            uProdukty.Sklep_ChannelId = cb2sklepChannels.SelectedValue != null ? (string)cb2sklepChannels.SelectedValue : "-";
        }

        /// <summary>
        /// Copies every "update this field" check box into the matching uProdukty flag. This
        /// overwrites any flag set during load with whatever the box shows now.
        /// </summary>
        private void ZapiszCzyAktualizowac()
        {
            uProdukty.CzyCena = chkCzyCena.Checked;
            uProdukty.EnableUsers = chkEnableUsers.Checked;
            uProdukty.CzyCenaSRP = chkCzyCenaSRP.Checked;
            uProdukty.CzyCzasDostepnosci = chkCzyCzasDostepnosci.Checked;
            uProdukty.CzyDostepnosc = chkCzyDostepnosci.Checked;
            uProdukty.CzyEAN = chkCzyEAN.Checked;
            uProdukty.CzyJM = chkCzyJM.Checked;
            uProdukty.CzyKategoria = chkCzyKategoria.Checked;
            uProdukty.CzyKrotkiOpis = chkCzyKrotkiOpis.Checked;
            uProdukty.CzyNazwa = chkCzyNazwa.Checked;
            uProdukty.CzyOpis = chkCzyOpis.Checked;
            uProdukty.CzyProducent = chkCzyProducent.Checked;
            uProdukty.CzySEO = chkCzySEO.Checked;
            uProdukty.CzyStan = chkCzyStan.Checked;
            uProdukty.CzyWaga = chkCzyWaga.Checked;
            uProdukty.CzyWidocznosc = chkCzyWidok.Checked;
            uProdukty.CzyVAT = chkCzyVAT.Checked;
            uProdukty.CzyPriorytety = chkCzyPriorytety.Checked;
            uProdukty.CzyWymiary = chkCzyWymiary.Checked;
            uProdukty.CzyDodatkoweOpcjeProduktu = chkCzyDodatkoweOpcjeProduktu.Checked;
            uProdukty.CzyVATSzybka = chkCzyVATSzybka.Checked;
            uProdukty.CzyCenaSzybka = chkCzyCenaSzybka.Checked;
            uProdukty.CzySRPSzybka = chkCzySRPSzybka.Checked;
            uProdukty.CzyStanSzybka = chkCzyStanSzybka.Checked;
            uProdukty.CzyWidokSzybka = chkCzyWidokSzybka.Checked;
            uProdukty.CzyStatusSzybka = chkCzyStatusSzybka.Checked;
            uProdukty.CzyCzasSzybka = chkCzyCzasSzybka.Checked;
            uProdukty.CzyPolecany = chkCzyPolecany.Checked;

            // A three-way radio group sets the default visibility. "Off" only clears
            // CzyDomyslnaWartoscWidocznosc and leaves the stored default as it was. "Visible"
            // stores true with the flag set, and "invisible" stores false with the flag set. If no
            // button is checked, both properties stay unchanged.
            if(!radWidokWylacz.Checked)
            {
                if(radWidokWidoczny.Checked)
                {
                    uProdukty.DomyslnaWartoscWidocznosc = true;
                    uProdukty.CzyDomyslnaWartoscWidocznosc = true;
                }
                else if(radWidokNiewidoczny.Checked)
                {
                    uProdukty.DomyslnaWartoscWidocznosc = false;
                    uProdukty.CzyDomyslnaWartoscWidocznosc = true;
                }
            }
            else
            {
                uProdukty.CzyDomyslnaWartoscWidocznosc = false;
            }

            // The SEO radio group follows the same pattern. Choosing ERP sets SEOERP to true,
            // choosing empty sets it to false, and both set CzySEOERP. Choosing off only clears
            // CzySEOERP.
            if(!radSEOWylacz.Checked)
            {
                if(radSEOERP.Checked)
                {
                    uProdukty.SEOERP = true;
                    uProdukty.CzySEOERP = true;
                }
                else if(radSEOPuste.Checked)
                {
                    uProdukty.SEOERP = false;
                    uProdukty.CzySEOERP = true;
                }
            }
            else
            {
                uProdukty.CzySEOERP = false;
            }
        }

        /// <summary>
        /// Copies the multiple-database switch and the database name into uDB, which ZapiszWszystko
        /// saves.
        /// </summary>
        private void ZapiszDBName()
        {
            uDB.dbMultiple = this.chkWieleBaz.Checked;
            uDB.dbName = this.txtDBname.Text;
        }

        /// <summary>
        /// Copies the error-logging and report-mailing switches into uProdukty. The chkRapZam and
        /// chkRapDokFakt boxes map to "disable report" properties, so a checked box turns that
        /// report off.
        /// </summary>
        private void ZapiszError()
        {
            uProdukty.errSystem = chkerrSystem.Checked;
            uProdukty.errDB = chkerrDB.Checked;
            uProdukty.WylaczRaportZamowien = chkRapZam.Checked;
            uProdukty.WylaczRaportDokumentowFaktur = chkRapDokFakt.Checked;
            uProdukty.RaportUsunPo3Dni = chkRapUsun3Dni.Checked;
            uProdukty.SendIvoiceReport = chkSendIvoiceReport.Checked;
            uProdukty.SendOrdersErrorReport = chkSendErrorReport.Checked;
            uProdukty.ErrorLogCmd = chkErrorLogCmd.Checked;
            uProdukty.SendOrdersReport = chkSendOrdersReport.Checked;
            uProdukty.SendReceiptReport = chkSendReceiptReport.Checked;
            uProdukty.SendMailRaport = chkSendRaportAktualizacjaProduktow.Checked;
        }

        /// <summary>
        /// Copies the multi-shop options into uProdukty. Any exception is caught and shown to the
        /// user, so a failure here does not stop the rest of ZapiszWszystko.
        /// </summary>
        private void ZapiszSklep()
        {
            try
            {
                uProdukty.SklepObsluga = chkWieleSklepow.Checked;
                // The selected feature's value is stored as text. With no selection an empty
                // string is stored.
                uProdukty.SklepCecha = cBpoleSklep.SelectedValue != null ? cBpoleSklep.SelectedValue.ToString() : string.Empty;
                uProdukty.SklepCechaWartosc = txtWieleSklepow.Text;
            }
            catch (Exception err)
            {
                // The message joins the fixed shop-error text with the exception message.
                MessageBox.Show(this, StringList.KomunikatSklepErr + err.Message, StringList.KomunikatSklepBlad, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
