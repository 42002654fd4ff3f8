/*
 * Builds the command-line argument string for a scheduled task from the task form's state, and
 * keeps related option controls consistent while the user edits them. GetArguments prepends the
 * shop name found by GetConfigShopName and an optional connection string taken from
 * DbConfigParameters. It then follows the first checked task-type radio button and appends the
 * switches of that button's checkboxes. The result is stored in the shared parametry field. The
 * helper methods fill xGroupBoxList and xControlList once, and DeactivateGroupBoxes disables the
 * listed group boxes and unchecks the checkboxes inside them. AddGroupBoxes and AddControls must
 * run before DeactivateGroupBoxes has anything to act on.
 */
using calbetro.Connection.Connection.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using bralaVik.Cryptography;
using bralaVik.Rejestry.Helpers;
using wapro2sklep.model;
using System.Security.Principal;
using System.Data.Entity;
namespace wapro2sklep.Formatki.Harmonogram
{
    public partial class TaskScheduler : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Key passed to CryptoDES in GetArguments, both to decrypt the stored user name and
        /// password and to encrypt the database and server names.
        /// </summary>
        private const string KluczSzyfrowania = "<KLUCZ_SZYFROWANIA>";

        #region Opcje na fromie zadań

        /// <summary>
        /// Akcja wykowywana przy zaznaczaniu i odznaczaniu opcji "Wyślij tylko paragony na email"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSendInvoicesFromSubiektOnlyReceiptEmail_CheckedChanged(object sender, EventArgs e)
        {
            // Receipts-by-email excludes the other three send filters: while it is checked they
            // are unchecked and locked, so GetArguments writes only -onlyReceiptEmail among the
            // four. Unchecking re-enables them but still clears them, so an earlier choice must be
            // made again.
            if (cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked)
            {
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;
            }
            else
            {
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;
            }
        }

        private void cBGetWindowsUser_CheckedChanged(object sender, EventArgs e)
        {
            // Precondition: the handler is attached to a CheckBox, because the result of the
            // as-cast is dereferenced directly.
            CheckBox xCheckBox = sender as CheckBox;
            if (xCheckBox.Checked)
            {
                tBUserWindows.Text = WindowsIdentity.GetCurrent().Name;
                tBUserWindows.ReadOnly = true;
            }
            else
            {
                // Unchecking unlocks the box and empties it, so a name typed before checking is
                // not restored.
                tBUserWindows.ReadOnly = false;
                tBUserWindows.Text=String.Empty;
            }
        }

        private void cBAddTaskSchedulerAdditionalSettings_CheckedChanged(object sender, EventArgs e)
        {
            // The additional scheduler settings group is usable only while this box is checked;
            // the handler does not clear the group's controls when disabling it.
            if (cBAddTaskSchedulerAdditionalSettings.Checked)
            {
                gBTaskSchedulerSettings.Enabled = true;
            }
            else
            {
                gBTaskSchedulerSettings.Enabled = false;
            }
        }

        #endregion

        #region Metody pomocnicze
        /// <summary>
        /// Returns an empty string when no shop row has this id, which yields -WaproConf:"" in the
        /// arguments.
        /// </summary>
        private string GetConfigShopName(int idUstawienia)
        {
            var idConfig = idUstawienia;
            var shopName = String.Empty;
            using (var dataBase = new emow2s(ConnStrEmo))
            {
                // Only s_Nazwa is copied out, and the context is disposed by the using block
                // before the name is returned.
                var tmp = dataBase.sklepy.FirstOrDefault(o => o.s_Id == idConfig);
                if (tmp != null)
                {
                    shopName = tmp.s_Nazwa; 
                }
            }
            return shopName;
        }

        /// <summary>
        /// Besides returning the trimmed text, this leaves the untrimmed result in the parametry
        /// field.
        /// </summary>
        private string GetArguments()
        {
            // Rebuilt from scratch on every call: the shop name from the settings row comes first
            // as -WaproConf:, the name OdpalanieParametrow reads, then the optional connection
            // string, then the task switches under the names OdpalanieParametrow reads.
            parametry = String.Empty;
            // SklepId selects the settings row, e.g. a row whose s_Nazwa is Main gives
            // -WaproConf:"Main".
            parametry = String.Format(" -WaproConf:\"{0}\"", GetConfigShopName(SklepId));

            // UserName and Password are held here in encrypted form, as shown by their being
            // passed through CryptoDES.Decrypt with KluczSzyfrowania before use.
            IDbConnectionConfigurationParameters configParameters = new DbConfigParameters();


            var dataBaseName = configParameters.DatabaseName;

            // A non-blank SecondDatabaseName overrides DatabaseName for Initial Catalog, e.g.
            // DatabaseName A and SecondDatabaseName B give Initial Catalog=B.
            if (!String.IsNullOrWhiteSpace(configParameters.SecondDatabaseName))
            {
                dataBaseName = configParameters.SecondDatabaseName;
            }

            // Windows authentication writes an SSPI string whether or not cBAddSQLConn is checked.
            // SQL authentication writes user and password only when the box is checked. With SQL
            // authentication and the box unchecked, no -cstr is written at all.
            if (cBAddSQLConn.Checked && configParameters.IsWindowsAuthentication)
            {
                parametry += String.Format(" -cstr=\"Data Source={1};Initial Catalog={0};Integrated Security=SSPI\"", dataBaseName, configParameters.Server);
            }
            else if (cBAddSQLConn.Checked && !configParameters.IsWindowsAuthentication)
            {
                // The user name and password are decrypted into plain text here; the encode step
                // below can swap them back.
                parametry += String.Format(" -cstr=\"User ID={0};Password={1};Initial Catalog={2};Data Source={3};\"", CryptoDES.Decrypt(configParameters.UserName, KluczSzyfrowania), CryptoDES.Decrypt(configParameters.Password, KluczSzyfrowania), dataBaseName, configParameters.Server);
            }
            else if (!cBAddSQLConn.Checked && configParameters.IsWindowsAuthentication)
            {
                // The server fills Data Source and the database name fills Initial Catalog.
                parametry += String.Format(" -cstr=\"Data Source={1};Initial Catalog={0};Integrated Security=SSPI\"", dataBaseName, configParameters.Server);
            }

            // Encoding works by text replacement on the finished string: user and password go back
            // to their stored encrypted form, while catalog and server are encrypted here. Each
            // built connection form ends these values with a semicolon, so every Replace finds its
            // key=value; pattern.
            if (cBEncodeSQLConn.Checked)
            {
                parametry = parametry.Replace("User ID=" + CryptoDES.Decrypt(configParameters.UserName, KluczSzyfrowania) + ";", "User ID=" + configParameters.UserName + ";");
                parametry = parametry.Replace("Password=" + CryptoDES.Decrypt(configParameters.Password, KluczSzyfrowania) + ";", "Password=" + configParameters.Password + ";");
                // Matches on dataBaseName, which is the name the string was built with
                // (SecondDatabaseName when that is set).
                parametry = parametry.Replace("Catalog=" + dataBaseName + ";", "Catalog=" + CryptoDES.Encrypt(dataBaseName, KluczSzyfrowania) + ";");
                parametry = parametry.Replace("Source=" + configParameters.Server + ";", "Source=" + CryptoDES.Encrypt(configParameters.Server, KluczSzyfrowania) + ";");
                // Appends -b after the encoding replacements; -b is added
                // whenever the encode box is checked, even if no -cstr was added above.
                parametry += " -b";
            }
            configParameters = null;

            var roznicaCzas = String.Empty;
            var jednostkaSQL = String.Empty;
            

            // Falls back to 60 when the stored difference is zero or negative, and to MINUTE when
            // the unit is blank, so --difference and --jednostka always get a value, e.g.
            // "-difference --difference:60 --jednostka:MINUTE".
            roznicaCzas = uProdukty.ProduktyRoznicaCzas > 0 ? uProdukty.ProduktyRoznicaCzas.ToString() : "60";
            jednostkaSQL = uProdukty.ProduktyRoznicaJednostka.Length > 0 && !String.IsNullOrWhiteSpace(uProdukty.ProduktyRoznicaJednostka) ? uProdukty.ProduktyRoznicaJednostka :"MINUTE";

            // Only one task-type branch runs: the else-if chain takes the first checked radio
            // button in this order, so a task gets only its own group's switches.
            if (rBProducts.CheckState == CheckState.Checked)
            {
                parametry += " -UstawieniaUzupelnijWartosc"; 
                // The three update modes are tested separately; nothing in this chain limits how
                // many of --accurate, --incremental and --replaceImportProdukt are written.
                if (rBUpdateFull.CheckState == CheckState.Checked)
                {
                    parametry += " --accurate";
                }

                if (rBUpdateIncremential.IsChecked)
                {
                    parametry += " --incremental";
                }

                if (rBUpdateFast.IsChecked)
                {
                    parametry += " --replaceImportProdukt";
                }

                if (cBOnlyModified.Checked)
                {
                    parametry += " -onlymod";
                }
                if (cBOnlyModifiedByDate.Checked)
                {
                    parametry += String.Format(" -difference --difference:{0} --jednostka:{1}", roznicaCzas, jednostkaSQL);
                }

                if (cBUpdateFullWithoutImage.Checked)
                {
                    parametry += " -noImage";
                }

                if (cBHideNotUpdated.Checked)
                {
                    parametry += " -hideNotUpdate";
                }

                if (cBHideQuantityZero.Checked)
                {
                    parametry += " -hideNoAccess";
                }

                if (cBAddOnlyNewProducts.Checked)
                {
                    parametry += " --onlyNewProduct";
                }

                // --cochange (what the update changes) is written only when the option box is checked
                // and a method has been chosen; an empty choice silently drops the switch.
                if (cBOpcjeAktualizacji.Checked && !String.IsNullOrWhiteSpace(OpcjeAktualizacji))
		        {
                    parametry += String.Format(" --cochange:\"{0}\"", OpcjeAktualizacji);
		        } 
            }
            else if (rBOrders.IsChecked)
            {
                // Order switches are appended independently, so -Zamowienia can appear more than
                // once, e.g. downloading plus the shop-status update gives -Zamowienia
                // --UpdateOrderShopStatus -Zamowienia.
                if (cBDownloadOrders.Checked)
                {
                    parametry += " -Zamowienia";
                }

                if (cBUpdateOrders.Checked)
                {
                    // --days: takes uProdukty.ZamowieniaZPrzed, while -getordal below takes
                    // uAllegro.ZamowieniaZPrzed, so the two look-back values are configured
                    // separately.
                    parametry += String.Format(" -Zamowienia --update --days:{0}", uProdukty.ZamowieniaZPrzed);
                }

                if (cBDownloadOrdersAllegro.Checked)
                {
                    parametry += " --allegroZamowienia";
                }

                if (cBDownloadOrdersAllegrByUpdate.Checked)
                {
                    parametry += String.Format(" -getordal:{0}", uAllegro.ZamowieniaZPrzed);
                }

                if (cBOrdersStatus.Checked)
                {
                    parametry += " --UpdateOrderShopStatus -Zamowienia";
                }

                if (cBUpdateOrderStatusByFlags.Checked)
                {
                    parametry += " -uordstatbyflag";
                }

                if (cBUpdateOrdersOnlyFlag.Checked)
                {
                    parametry += " --UpdateOrderOnlyStatus";
                }

                if (cBUpdateOrdersOnlyPackage.Checked)
                {
                    parametry += " --UpdateOrderOnlyPackageId";
                }

                if (cBUpdateOrdersOnlyPayment.Checked)
                {
                    parametry += " --UpdateOrderOnlyPayment";
                }

                if (cBDownloadOrdersWithoutPaymentTransaction.Checked)
                {
                    parametry += " -WithOutPaymentTransaction";
                }
            }
            else if (rBInvoiceOrReceipt.IsChecked)
            {
                if (cBDownloadReceipts.Checked)
                {
                    parametry += " --ParagonyImport";
                }

                if (cBDownloadInvoices.Checked)
                {
                    parametry += " --FakturyImport";
                }
            }
            else if (rBProductParameters.IsChecked)
            {
                if (cBProductParameters.Checked)
                {
                    parametry += " --Cechy";
                }
            }
            else if (rBSendInvoicesFromSubiekt.IsChecked)
            {
                if (cbSendInvoicesFromSubiekt.Checked)
                {
                    // The four only-filters are written only when the main send box is checked;
                    // the receipt-email handler above stops it from being combined with the other
                    // three.
                    parametry += " -se -Faktury";

                    if (cbSendInvoicesFromSubiektOnlyInvoice.Checked)
                    { 
                        parametry +=" -onlyInvoice";
                    }

                    if (cbSendInvoicesFromSubiektOnlyReceipt.Checked)
                    {
                        parametry += " -onlyReceipt";
                    }
                    if (cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked)
                    {
                        parametry +=" -onlyInvoiceEmail";
                    }
                    if (cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked)
                    {
                        parametry +=" -onlyReceiptEmail";
                    }
                }
            }
            else if (rBBackupDatabase.IsChecked)
            {
                if (cBBackupDatabase.Checked)
                {
                    parametry +=" --KopiaBazyDanych";
                }
            }
            else if (rBAllegro.IsChecked)
            {
                // Stock, prices, Przyrostowa, only differing and resuming are runs of the listing window.
                if (cBAllegroStany.Checked || cbAllegroCeny.Checked || cbAllegroPrzyrostowa.Checked || cbAllegroTylkoRoznica.Checked || cbAllegroWznawianieOferty.Checked)
                {
                    // --allegroAktualizacja is written once, before the per-option switches;
                    // offer, compare and auction-check alone do not add it.
                    parametry += " --allegroAktualizacja";
                }
                if (cBAllegroStany.Checked)
                {
                    parametry += " -aqty";
                }
                if (cbAllegroCeny.Checked)
                {
                    parametry +=" -aprice";
                }
                if (cBAllegroOferta.Checked)
                {
                    parametry += " -aoffer";
                }
                if (cbAllegroPrzyrostowa.Checked)
                {
                    // Reuses the same --incremental switch as the products branch; the branches
                    // are exclusive, so it is written at most once.
                    parametry +=" --incremental";
                }

                if (cbAllegroTylkoRoznica.Checked)
                {
                    parametry +=" -onlyDifference";
                }

                if (cbAllegroPorownywanie.Checked)
                {
                    parametry +=" -acompare"; 
                }

                if (cbAllegroWznawianieOferty.Checked)
                {
                    parametry +=" -aresume";
                }

                if (cbAllegroSprawdzanieAukcji.Checked)
                {
                    parametry +=" -acheckauction";
                }
            }
            else if (rBSendWarehousesQuantity.IsChecked)
            {
                if (cBSendWarehousesQuantity.Checked)
                {
                    parametry +=" -wareh";
                }
            }
            else if (rBProductsImport.IsChecked)
            {
                if (rBProductsImport.IsChecked)
                {
                    parametry += " --UstawieniaUzupelnijWartoscImport";
                }
            }
            else if (rBCustomers.IsChecked)
            {
                if (cBKlientEksport.Checked)
                {
                    parametry += " -se -getcust";
                }

                if (cBKlientImport.Checked)
                {
                    parametry += " -getcustnew";
                }
            }
            else if (rBDownloadProducts.IsChecked && cBDownloadProductsConfig.Checked)
            {
                parametry += String.Format(" -downprod:{0}", OpcjeAktualizacji);
            }

            // Trim removes the leading space every switch carries, so the result starts with
            // "-WaproConf:".
            return parametry.Trim();
        }
        #endregion
        #region Metody Pomocnicze...
        /// <summary>
        /// Zmienia wszystkim CheckBoxom w GroupBoxach z listy Właściwośc Checked na False
        /// </summary>
        /// <param name="xControls"></param>
        private void SetCheckboxProperties(List<Control> xControls)
        {
            // Only direct children of each RadGroupBox are examined, and only CheckBox instances
            // are changed. Clearing a box raises its CheckedChanged event, so any handler attached
            // to it runs during the reset.
            if (xControls != null && xControls.Count > 0)
            {
                foreach (var item in xControls)
                {
                    if (item is Telerik.WinControls.UI.RadGroupBox)
                    {
                        foreach (var it in item.Controls)
                        {
                            if (it is CheckBox)
                            {
                                CheckBox xCheckBox = it as CheckBox;

                                if (xCheckBox.Checked)
                                {
                                    xCheckBox.Checked = false;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zmienia wszystkim RadGroupBoxes na formatce Właściwośc Enabled na wartośc isEnabled.
        /// </summary>
        /// <param name="xGroupBoxes"></param>
        /// <param name="isEnabled"></param>
        private void SetGroupBoxProperties(List<Telerik.WinControls.UI.RadGroupBox> xGroupBoxes, bool isEnabled)
        {
            // A null or empty list leaves every group box as it is.
            if (xGroupBoxes != null && xGroupBoxes.Count() > 0)
            {
                foreach (var item in xGroupBoxes)
                {
                    item.Enabled = isEnabled;
                }
            }
        }

        /// <summary>
        /// Wyłącza wszystkie GroupBoxy na formatce i ustawia Właściwośc Checked dla wszystkich CheckBoxów na False
        /// </summary>
        private void DeactivateGroupBoxes()
        {
            // Group boxes are disabled first, then the checkboxes are cleared. xControlList also
            // holds inner groups such as gBUpdateMethods and gBOrderFlags, which xGroupBoxList
            // lacks, so those are cleared but not disabled.
            if (xGroupBoxList != null && xGroupBoxList.Count() > 0)
            {
                SetGroupBoxProperties(xGroupBoxList, false);
            }

            SetCheckboxProperties(xControlList);
        }

        /// <summary>
        /// Dodaje wszystkie RadGroupBoxy z formatki do listy.
        /// </summary>
        private void AddGroupBoxes()
        {
            // Fills the list only while it is empty, so repeated calls add no duplicates; the list
            // object itself must already exist.
            if (xGroupBoxList == null || xGroupBoxList.Count() == 0)
            {
                xGroupBoxList.Add(gBProductsConfiguration);
                xGroupBoxList.Add(gBAllegro);
                xGroupBoxList.Add(gBProductParameters);
                xGroupBoxList.Add(gBSendWarehousesQuantity);
                xGroupBoxList.Add(gBCustomers);
                xGroupBoxList.Add(gBBackupDatabase);
                xGroupBoxList.Add(gBInvoiceOrReceipt);
                xGroupBoxList.Add(gBSendInvoicesFromSubiekt);
                xGroupBoxList.Add(gBProductsImportConfiguration);
                xGroupBoxList.Add(gBOrdersConfig);
                xGroupBoxList.Add(gBUpdateOrders);
                xGroupBoxList.Add(gBDownloadProducts);
            }
        }

        /// <summary>
        /// Dodaje wszystkie Controle używane do odznaczania wyboru z każdej formatki
        /// </summary>
        private void AddControls()
        {
            // Holds the same twelve group boxes as xGroupBoxList plus five inner groups, giving
            // seventeen, and is filled only while empty.
            if (xControlList == null || xControlList.Count() == 0)
            {
                xControlList.Add(gBProductsConfiguration);
                xControlList.Add(gBAllegro);
                xControlList.Add(gBProductParameters);
                xControlList.Add(gBSendWarehousesQuantity);
                xControlList.Add(gBCustomers);
                xControlList.Add(gBBackupDatabase);
                xControlList.Add(gBInvoiceOrReceipt);
                xControlList.Add(gBSendInvoicesFromSubiekt);
                xControlList.Add(gBProductsImportConfiguration);
                xControlList.Add(gBOrdersConfig);
                xControlList.Add(gBUpdateOrders);
                xControlList.Add(gBUpdateMethods);
                xControlList.Add(gBProductsModified);
                xControlList.Add(gBOrdersAllegro);
                xControlList.Add(gBOrderFlags);
                xControlList.Add(gBOrderStatuses);
                xControlList.Add(gBDownloadProducts);
            }
        }
        #endregion
    }
}
