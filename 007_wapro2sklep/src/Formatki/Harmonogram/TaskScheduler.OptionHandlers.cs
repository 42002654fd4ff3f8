/*
 * Keeps the scheduler form's option checkboxes and radio buttons consistent as the user toggles
 * them. Most handlers follow one pattern: when their control becomes checked they disable the
 * options that may not be combined with it and set those to unchecked, and when it is cleared they
 * enable them again. The groups are order download and update modes, modified-only filters,
 * update-order sub-options, Allegro actions, client import or export, and invoice sending from
 * Subiekt. The handlers share only the form's controls and the OpcjeAktualizacji value, which one
 * handler fills from a modal options dialog.
 */
using System;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Task = System.Threading.Tasks.Task;
using wapro2sklep.Formatki;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Harmonogram
{
    public partial class TaskScheduler : RadForm
    {
        /// <summary>
        /// Checking the flag-based status update excludes every other order mode: status, update,
        /// plain download and both Allegro download variants are disabled and unchecked, so none
        /// stays checked while greyed out. Clearing it enables those five again but checks none of
        /// them, so the user must choose a mode again.
        /// </summary>
        private void cBUpdateOrderStatusByFlags_CheckedChanged(object sender, EventArgs e)
        {
            if (cBUpdateOrderStatusByFlags.Checked == true)
            {
                cBOrdersStatus.Enabled = false;
                cBOrdersStatus.Checked = false;
                cBUpdateOrders.Checked = false;
                cBUpdateOrders.Enabled = false;
                cBDownloadOrders.Enabled = false;
                cBDownloadOrders.Checked = false;
                cBDownloadOrdersAllegro.Enabled = false;
                cBDownloadOrdersAllegro.Checked = false;
                cBDownloadOrdersAllegrByUpdate.Enabled = false;
                cBDownloadOrdersAllegrByUpdate.Checked = false;
            }
            else
            {
                cBOrdersStatus.Enabled = true;
                cBUpdateOrders.Enabled = true;
                cBDownloadOrders.Enabled = true;
                cBDownloadOrdersAllegro.Enabled = true;
                cBDownloadOrdersAllegrByUpdate.Enabled = true;
            }
        }

        /// <summary>
        /// cBOnlyModifiedByDate and cBOnlyModified exclude each other. Checking one disables the
        /// other and clears it. Unchecking one only enables the other again, and that control stays
        /// unchecked.
        /// </summary>
        private void cBOnlyModifiedByDate_CheckedChanged(object sender, EventArgs e)
        {
            if (cBOnlyModifiedByDate.Checked == true)
            {
                cBOnlyModified.Enabled = false;
                cBOnlyModified.Checked = false;
            }
            else
            {
                cBOnlyModified.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of the date-based filter handler. Checking the plain modified-only filter
        /// disables the date-based one and clears it, so only one filter can reach the task
        /// settings.
        /// </summary>
        private void cBOnlyModified_CheckedChanged(object sender, EventArgs e)
        {
            if (cBOnlyModified.Checked == true)
            {
                cBOnlyModifiedByDate.Enabled = false;
                cBOnlyModifiedByDate.Checked = false;
            }
            else
            {
                cBOnlyModifiedByDate.Enabled = true;
            }
        }

        /// <summary>
        /// Fast update excludes two product options. While rBUpdateFast is checked,
        /// full-without-image and add-only-new-products are disabled and unchecked. When another
        /// update method is chosen, both are enabled again.
        /// </summary>
        private void rBUpdateFast_CheckedChanged(object sender, EventArgs e)
        {
            if (rBUpdateFast.IsChecked == true)
            {
                cBUpdateFullWithoutImage.Enabled = false;
                cBUpdateFullWithoutImage.Checked = false;
                cBAddOnlyNewProducts.Enabled = false;
                cBAddOnlyNewProducts.Checked = false;
            }
            else
            {
                // The else branch unchecks cBAddOnlyNewProducts again but does not change
                // cBUpdateFullWithoutImage. That box is usually already false, because it was
                // cleared while fast mode was active.
                cBUpdateFullWithoutImage.Enabled = true;
                cBAddOnlyNewProducts.Enabled = true;
                cBAddOnlyNewProducts.Checked = false;
            }
        }

        /// <summary>
        /// Opens the update-options dialog when an options checkbox is checked and at least one
        /// update method radio is selected. It maps the selected method to a number for the dialog
        /// and keeps the text the dialog returns. Unchecking the box does nothing here, so
        /// OpcjeAktualizacji keeps the last text the dialog returned.
        /// </summary>
        private void cBOpcjeAktualizacji_CheckedChanged(object sender, EventArgs e)
        {
            // The local takes its value from sender and hides any form field of the same name
            // inside this method. The cast throws InvalidCastException if the event comes from a
            // control that is not a System.Windows.Forms.CheckBox.
            CheckBox cBOpcjeAktualizacji = (CheckBox)sender;
            int update = 0;
            // With no update method selected, the dialog is not opened and OpcjeAktualizacji is
            // left as it was.
            if (rBUpdateFull.IsChecked == true || rBUpdateFast.IsChecked == true || rBUpdateIncremential.IsChecked == true)
            {
                if (cBOpcjeAktualizacji.Checked == true)
                {
                    // Method code: full is 1, fast is 2, incremental is 3. The checks run in that
                    // order, so a later match overwrites an earlier one. For example, with
                    // rBUpdateFast checked, update ends as 2.
                    if (rBUpdateFull.IsChecked == true)
                    {
                        update = 1;
                    }
                    if (rBUpdateFast.IsChecked == true)
                    {
                        update = 2;
                    }
                    if (rBUpdateIncremential.IsChecked == true)
                    {
                        update = 3;
                    }
                    // The dialog starts with empty options text and with PobieranieProduktow set
                    // to false, and ShowDialog blocks until the user closes it.
                    TaskScheduler_OpcjeAktualizacji inputBox = new TaskScheduler_OpcjeAktualizacji();
                    inputBox.MetodaAktualizacji = update;
                    inputBox.OpcjeAktualizacji = string.Empty;
                    inputBox.PobieranieProduktow = false;
                    inputBox.ShowDialog();
                    // The dialog's OpcjeAktualizacji is copied back whatever the ShowDialog
                    // result, so closing the dialog without confirming still overwrites the form's
                    // value with whatever the dialog holds.
                    OpcjeAktualizacji = inputBox.OpcjeAktualizacji;
                }
            }
        }

        /// <summary>
        /// Plain order download excludes full-without-image, order update, both status modes and
        /// both Allegro download variants, and disables the whole gBUpdateOrders group. The
        /// without-payment-transaction option stays enabled in both branches and is unchecked each
        /// time, so the user sets it again after any change to this box.
        /// </summary>
        private void cBDownloadOrders_CheckedChanged(object sender, EventArgs e)
        {
            if (cBDownloadOrders.Checked == true)
            {
                cBUpdateFullWithoutImage.Enabled = false;
                cBUpdateFullWithoutImage.Checked = false;
                cBUpdateOrders.Enabled = false;
                cBUpdateOrders.Checked = false;
                cBOrdersStatus.Enabled = false;
                cBOrdersStatus.Checked = false;
                cBUpdateOrderStatusByFlags.Enabled = false;
                cBUpdateOrderStatusByFlags.Checked = false;
                cBDownloadOrdersAllegrByUpdate.Enabled = false;
                cBDownloadOrdersAllegrByUpdate.Checked = false;
                cBDownloadOrdersAllegro.Enabled = false;
                cBDownloadOrdersAllegro.Checked = false;
                cBDownloadOrdersWithoutPaymentTransaction.Enabled = true;
                cBDownloadOrdersWithoutPaymentTransaction.Checked = false;
                // Download mode greys out the update-order group, which holds the package, flag
                // and payment sub-options. Clearing download enables the group again.
                gBUpdateOrders.Enabled = false;
            }
            else
            {
                cBUpdateFullWithoutImage.Enabled = true;
                cBUpdateOrders.Enabled = true;
                cBOrdersStatus.Enabled = true;
                cBUpdateOrderStatusByFlags.Enabled = true;
                cBDownloadOrdersAllegrByUpdate.Enabled = true;
                cBDownloadOrdersAllegro.Enabled = true;
                cBDownloadOrdersWithoutPaymentTransaction.Enabled = true;
                cBDownloadOrdersWithoutPaymentTransaction.Checked = false;
                gBUpdateOrders.Enabled = true;
            }
        }

        /// <summary>
        /// Order update disables the same set of modes as order download, with cBDownloadOrders in
        /// place of cBUpdateOrders. The difference is gBUpdateOrders: update mode enables the group
        /// so that its sub-options can be chosen, and clearing update mode disables it again.
        /// </summary>
        private void cBUpdateOrders_CheckedChanged(object sender, EventArgs e)
        {
            if (cBUpdateOrders.Checked == true)
            {
                cBUpdateFullWithoutImage.Enabled = false;
                cBUpdateFullWithoutImage.Checked = false;
                cBDownloadOrders.Enabled = false;
                cBDownloadOrders.Checked = false;
                cBOrdersStatus.Enabled = false;
                cBOrdersStatus.Checked = false;
                cBUpdateOrderStatusByFlags.Enabled = false;
                cBUpdateOrderStatusByFlags.Checked = false;
                cBDownloadOrdersAllegrByUpdate.Enabled = false;
                cBDownloadOrdersAllegrByUpdate.Checked = false;
                cBDownloadOrdersAllegro.Enabled = false;
                cBDownloadOrdersAllegro.Checked = false;
                cBDownloadOrdersWithoutPaymentTransaction.Enabled = true;
                cBDownloadOrdersWithoutPaymentTransaction.Checked = false;
                // The update-order group is usable only while this box is checked. Whichever of
                // download and update was toggled last decides whether the group is enabled.
                gBUpdateOrders.Enabled = true;
            }
            else
            {
                cBUpdateFullWithoutImage.Enabled = true;
                cBDownloadOrders.Enabled = true;
                cBOrdersStatus.Enabled = true;
                cBUpdateOrderStatusByFlags.Enabled = true;
                cBDownloadOrdersAllegrByUpdate.Enabled = true;
                cBDownloadOrdersAllegro.Enabled = true;
                cBDownloadOrdersWithoutPaymentTransaction.Enabled = true;
                cBDownloadOrdersWithoutPaymentTransaction.Checked = false;
                // Leaving update mode disables the group again. The sub-options inside it keep
                // whatever checked state they had, because this branch does not clear them.
                gBUpdateOrders.Enabled = false;
            }
        }

        /// <summary>
        /// Package, flag and payment restrict an order update to one aspect, and the three exclude
        /// each other. Checking one disables and unchecks the other two. Unchecking one enables all
        /// three and clears all three.
        /// </summary>
        private void cBUpdateOrdersOnlyPackage_CheckedChanged(object sender, EventArgs e)
        {
            if (cBUpdateOrdersOnlyPackage.Checked == true)
            {
                cBUpdateOrdersOnlyPackage.Enabled = true;
                cBUpdateOrdersOnlyFlag.Enabled = false;
                cBUpdateOrdersOnlyFlag.Checked = false;
                cBUpdateOrdersOnlyPayment.Enabled = false;
                cBUpdateOrdersOnlyPayment.Checked = false;
            }
            else
            {
                // Clearing any of the three resets the whole trio to enabled and unchecked, so the
                // user starts the choice again.
                cBUpdateOrdersOnlyPackage.Enabled = true;
                cBUpdateOrdersOnlyPackage.Checked = false;
                cBUpdateOrdersOnlyFlag.Enabled = true;
                cBUpdateOrdersOnlyFlag.Checked = false;
                cBUpdateOrdersOnlyPayment.Enabled = true;
                cBUpdateOrdersOnlyPayment.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for the flag-only option. Checking it disables and clears package-only and
        /// payment-only, and clearing it resets all three to enabled and unchecked.
        /// </summary>
        private void cBUpdateOrdersOnlyFlag_CheckedChanged(object sender, EventArgs e)
        {
            if (cBUpdateOrdersOnlyFlag.Checked == true)
            {
                cBUpdateOrdersOnlyFlag.Enabled = true;
                cBUpdateOrdersOnlyPackage.Enabled = false;
                cBUpdateOrdersOnlyPackage.Checked = false;
                cBUpdateOrdersOnlyPayment.Enabled = false;
                cBUpdateOrdersOnlyPayment.Checked = false;
            }
            else
            {
                cBUpdateOrdersOnlyPackage.Enabled = true;
                cBUpdateOrdersOnlyPackage.Checked = false;
                cBUpdateOrdersOnlyFlag.Enabled = true;
                cBUpdateOrdersOnlyFlag.Checked = false;
                cBUpdateOrdersOnlyPayment.Enabled = true;
                cBUpdateOrdersOnlyPayment.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for the payment-only option. Checking it disables and clears the other two,
        /// and clearing it resets the trio.
        /// </summary>
        private void cBUpdateOrdersOnlyPayment_CheckedChanged(object sender, EventArgs e)
        {
            if (cBUpdateOrdersOnlyPayment.Checked == true)
            {
                cBUpdateOrdersOnlyPayment.Enabled = true;
                cBUpdateOrdersOnlyPackage.Enabled = false;
                cBUpdateOrdersOnlyPackage.Checked = false;
                cBUpdateOrdersOnlyFlag.Enabled = false;
                cBUpdateOrdersOnlyFlag.Checked = false;
            }
            else
            {
                cBUpdateOrdersOnlyPackage.Enabled = true;
                cBUpdateOrdersOnlyPackage.Checked = false;
                cBUpdateOrdersOnlyFlag.Enabled = true;
                cBUpdateOrdersOnlyFlag.Checked = false;
                cBUpdateOrdersOnlyPayment.Enabled = true;
                cBUpdateOrdersOnlyPayment.Checked = false;
            }
        }

        /// <summary>
        /// Allegro download by update disables and unchecks full-without-image, plain download,
        /// status, order update, plain Allegro download and flag-based status. It leaves the
        /// without-payment-transaction option and gBUpdateOrders unchanged. Clearing it enables
        /// those six again without checking any of them.
        /// </summary>
        private void cBDownloadOrdersAllegrByUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (cBDownloadOrdersAllegrByUpdate.Checked == true)
            {
                cBUpdateFullWithoutImage.Enabled = false;
                cBUpdateFullWithoutImage.Checked = false;
                cBDownloadOrders.Enabled = false;
                cBDownloadOrders.Checked = false;
                cBOrdersStatus.Enabled = false;
                cBOrdersStatus.Checked = false;
                cBUpdateOrders.Enabled = false;
                cBUpdateOrders.Checked = false;
                cBDownloadOrdersAllegro.Enabled = false;
                cBDownloadOrdersAllegro.Checked = false;
                cBUpdateOrderStatusByFlags.Enabled = false;
                cBUpdateOrderStatusByFlags.Checked = false;
            }
            else
            {
                cBUpdateFullWithoutImage.Enabled = true;
                cBDownloadOrders.Enabled = true;
                cBOrdersStatus.Enabled = true;
                cBUpdateOrders.Enabled = true;
                cBDownloadOrdersAllegro.Enabled = true;
                cBUpdateOrderStatusByFlags.Enabled = true;
            }
        }

        /// <summary>
        /// Plain Allegro download excludes the same modes as download by update, each variant
        /// excluding the other. Neither handler touches the without-payment-transaction option or
        /// the update-order group.
        /// </summary>
        private void cBDownloadOrdersAllegro_CheckedChanged(object sender, EventArgs e)
        {
            if (cBDownloadOrdersAllegro.Checked == true)
            {
                cBUpdateFullWithoutImage.Enabled = false;
                cBUpdateFullWithoutImage.Checked = false;
                cBDownloadOrders.Enabled = false;
                cBDownloadOrders.Checked = false;
                cBOrdersStatus.Enabled = false;
                cBOrdersStatus.Checked = false;
                cBUpdateOrders.Enabled = false;
                cBUpdateOrders.Checked = false;
                cBDownloadOrdersAllegrByUpdate.Enabled = false;
                cBDownloadOrdersAllegrByUpdate.Checked = false;
                cBUpdateOrderStatusByFlags.Enabled = false;
                cBUpdateOrderStatusByFlags.Checked = false;
            }
            else
            {
                cBUpdateFullWithoutImage.Enabled = true;
                cBDownloadOrders.Enabled = true;
                cBOrdersStatus.Enabled = true;
                cBUpdateOrders.Enabled = true;
                cBDownloadOrdersAllegrByUpdate.Enabled = true;
                cBUpdateOrderStatusByFlags.Enabled = true;
            }
        }

        /// <summary>
        /// Eight Allegro action boxes form one group. Stock is one of the actions. When an action
        /// is checked, every other action is disabled and unchecked, but cbAllegroTylkoRoznica
        /// stays enabled and keeps its state, because it may be combined with stock. Unchecking
        /// stock resets all eight to enabled and unchecked.
        /// </summary>
        private void cBAllegroStany_CheckedChanged(object sender, EventArgs e)
        {
            if (cBAllegroStany.Checked == true)
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = false;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = false;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                // cbAllegroTylkoRoznica is left enabled and its checked state is not changed, so a
                // stock run can also be limited to the difference.
                cbAllegroTylkoRoznica.Enabled = true;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
            }
            else
            {
                // Every Allegro handler uses the same reset: all eight boxes are enabled and all
                // are unchecked, including any partner such as cbAllegroTylkoRoznica.
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// The price action works like stock. The other actions are disabled and cleared, and the
        /// difference-only box stays enabled and keeps its state. For example, with cbAllegroCeny
        /// and cbAllegroTylkoRoznica both checked, clearing cbAllegroCeny also clears
        /// cbAllegroTylkoRoznica through the reset branch.
        /// </summary>
        private void cbAllegroCeny_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllegroCeny.Checked == true)
            {
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = false;
                cBAllegroStany.Enabled = false;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
            }
            else
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// The offer action may not be combined with any other Allegro option. All seven other
        /// boxes are disabled and unchecked, cbAllegroTylkoRoznica included.
        /// </summary>
        private void cBAllegroOferta_CheckedChanged(object sender, EventArgs e)
        {
            if (cBAllegroOferta.Checked == true)
            {
                cbAllegroCeny.Enabled = false;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = false;
                cBAllegroStany.Enabled = false;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                // Unlike stock and price, the offer action does not allow the difference-only box,
                // so it is disabled here.
                cbAllegroTylkoRoznica.Enabled = false;
                cbAllegroCeny.Checked = false;
                cBAllegroStany.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
            else
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// The incremental Allegro action excludes every other Allegro box, including
        /// difference-only. Clearing it resets all eight boxes to enabled and unchecked.
        /// </summary>
        private void cbAllegroPrzyrostowa_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllegroPrzyrostowa.Checked == true)
            {
                cBAllegroStany.Enabled = false;
                cbAllegroCeny.Enabled = false;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                cbAllegroTylkoRoznica.Enabled = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cBAllegroStany.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
            else
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// The comparison action excludes every other Allegro box, including difference-only, and
        /// keeps itself enabled and checked. Clearing it resets the group.
        /// </summary>
        private void cbAllegroPorownywanie_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllegroPorownywanie.Checked == true)
            {
                cBAllegroStany.Enabled = false;
                cbAllegroCeny.Enabled = false;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = false;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                cbAllegroTylkoRoznica.Enabled = false;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = true;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
            else
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// Offer renewal excludes every other Allegro box, including difference-only. Clearing it
        /// enables all eight boxes and unchecks all eight.
        /// </summary>
        private void cbAllegroWznawianieOferty_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllegroWznawianieOferty.Checked == true)
            {
                cBAllegroStany.Enabled = false;
                cbAllegroCeny.Enabled = false;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = false;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                cbAllegroTylkoRoznica.Enabled = false;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = true;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
            else
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// The auction check excludes every other Allegro box, including difference-only. Clearing
        /// it gives the same full reset as the other Allegro actions.
        /// </summary>
        private void cbAllegroSprawdzanieAukcji_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllegroSprawdzanieAukcji.Checked == true)
            {
                cBAllegroStany.Enabled = false;
                cbAllegroCeny.Enabled = false;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = false;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = false;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = true;
                cbAllegroTylkoRoznica.Checked = false;
            }
            else
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// Difference-only is a modifier, so stock and price stay enabled and keep their states.
        /// The five actions that cannot use it are disabled and unchecked. For example, with
        /// cBAllegroStany checked, checking this box leaves stock checked and greys out offer,
        /// incremental, comparison, renewal and auction check.
        /// </summary>
        private void cbAllegroTylkoRoznica_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllegroTylkoRoznica.Checked == true)
            {
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = false;
                cbAllegroPrzyrostowa.Enabled = false;
                cbAllegroPorownywanie.Enabled = false;
                cbAllegroWznawianieOferty.Enabled = false;
                cbAllegroSprawdzanieAukcji.Enabled = false;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = true;
            }
            else
            {
                // Clearing difference-only also resets stock and price to unchecked, not just the
                // five other actions, so a stock or price choice made with it is lost.
                cBAllegroStany.Enabled = true;
                cbAllegroCeny.Enabled = true;
                cBAllegroOferta.Enabled = true;
                cbAllegroPrzyrostowa.Enabled = true;
                cbAllegroPorownywanie.Enabled = true;
                cbAllegroWznawianieOferty.Enabled = true;
                cbAllegroSprawdzanieAukcji.Enabled = true;
                cbAllegroTylkoRoznica.Enabled = true;
                cBAllegroStany.Checked = false;
                cbAllegroCeny.Checked = false;
                cBAllegroOferta.Checked = false;
                cbAllegroPrzyrostowa.Checked = false;
                cbAllegroPorownywanie.Checked = false;
                cbAllegroWznawianieOferty.Checked = false;
                cbAllegroSprawdzanieAukcji.Checked = false;
                cbAllegroTylkoRoznica.Checked = false;
            }
        }

        /// <summary>
        /// Client export and import exclude each other. Checking export disables import and clears
        /// it. Unchecking export enables import again and leaves both boxes cleared.
        /// </summary>
        private void cBKlientEksport_CheckedChanged(object sender, EventArgs e)
        {
            if (cBKlientEksport.Checked == true)
            {
                cBKlientImport.Enabled = false;
                cBKlientImport.Checked = false;
            }
            else
            {
                cBKlientImport.Enabled = true;
                cBKlientImport.Checked = false;
                cBKlientEksport.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the export handler. Checking import disables export and clears it, and
        /// unchecking import enables export again with both boxes cleared.
        /// </summary>
        private void cBKlientImport_CheckedChanged(object sender, EventArgs e)
        {
            if (cBKlientImport.Checked == true)
            {
                cBKlientEksport.Enabled = false;
                cBKlientEksport.Checked = false;
            }
            else
            {
                cBKlientEksport.Enabled = true;
                cBKlientEksport.Checked = false;
                cBKlientImport.Checked = false;
            }
        }

        /// <summary>
        /// The main Subiekt invoice-sending box controls its four sub-options. Checking it enables
        /// all four without checking any of them. Clearing it disables all four and unchecks them,
        /// so no sub-option stays checked without the main option.
        /// </summary>
        private void cbSendInvoicesFromSubiekt_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSendInvoicesFromSubiekt.Checked)
            {
                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = true;

            }
            else
            {
                // Each sub-option is disabled before it is unchecked. The pairs are kept together
                // so that no greyed-out sub-option stays checked.
                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;
            }
        }

        /// <summary>
        /// Invoice-only is one of the sending sub-options, and they exclude each other. Checking it
        /// disables and clears receipt-only, receipt-email and invoice-email. Clearing it enables
        /// those three again, unchecked.
        /// </summary>
        private void cbSendInvoicesFromSubiektOnlyInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSendInvoicesFromSubiektOnlyInvoice.Checked)
            {
                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;
            }
            else
            {
                // The re-enable does not look at cbSendInvoicesFromSubiekt. It enables the
                // siblings whatever state the main box is in.
                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;
            }
        }

        /// <summary>
        /// Receipt-only uses the same exclusion. It disables and clears invoice-only, invoice-email
        /// and receipt-email, and enables them again, unchecked, when it is cleared.
        /// </summary>
        private void cbSendInvoicesFromSubiektOnlyReceipt_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSendInvoicesFromSubiektOnlyReceipt.Checked)
            {
                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;
            }
            else
            {
                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;
            }
        }

        /// <summary>
        /// Invoice-email uses the same exclusion. Checking it disables and clears receipt-email,
        /// receipt-only and invoice-only, and clearing it enables those three again with all of
        /// them unchecked.
        /// </summary>
        private void cbSendInvoicesFromSubiektOnlyInvoiceEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSendInvoicesFromSubiektOnlyInvoiceEmail.Checked)
            {
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = false;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;
                
                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = false;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;
            }
            else
            {
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceiptEmail.Checked = false;

                cbSendInvoicesFromSubiektOnlyReceipt.Enabled = true;
                cbSendInvoicesFromSubiektOnlyReceipt.Checked = false;

                cbSendInvoicesFromSubiektOnlyInvoice.Enabled = true;
                cbSendInvoicesFromSubiektOnlyInvoice.Checked = false;
            }
        }
    }
}
