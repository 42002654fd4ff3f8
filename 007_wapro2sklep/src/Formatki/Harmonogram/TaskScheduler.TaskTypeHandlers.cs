using System.Linq;
namespace wapro2sklep.Formatki.Harmonogram
{
    /// <summary>
    /// This class represents the Task Scheduler form. It inherits from the RadForm class and is responsible for managing the scheduling of tasks related to orders, products, sales invoices, receipts, and other functionalities within the application.
    /// </summary>
    public partial  class TaskScheduler : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Event handler for checking and unchecking checkbox.
        /// </summary>
        private void rBOrders_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking a task type leaves its own group box enabled and hands every other box to
            // SetGroupBoxProperties with false. The own box is enabled before that call and is
            // left out of the list, so the call cannot undo it.
            if (rBOrders.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBOrdersConfig.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                // The != filter compares references, so only this exact group box is dropped. If
                // it were missing from xGroupBoxList, every box would be passed with false.
                xTemp.AddRange(xGroupBoxList.Where(etb => etb != gBOrdersConfig).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                // The radio button that raised this event is left out, so SetCheckboxProperties
                // never receives the sender itself.
                xCBs.AddRange(xControlList.Where(etc => etc != rBOrders).ToList());
                SetCheckboxProperties(xCBs);
                // The border is read as the second child of the group box content, and every
                // handler in this file depends on that. If the theme or element tree puts anything
                // else at index 1, the cast throws InvalidCastException. With fewer than two
                // children, the indexer fails instead.
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBOrdersConfig.GroupBoxElement.Content.Children[1];
                // Width 4, OuterBorder and Green mark the chosen section. The else branch sets the
                // same four properties back to 1, SingleBorder, Solid and Color.Empty. Any new
                // highlight property needs a matching reset there, or it stays after the section
                // is unchecked.
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                // Unchecking passes the whole list with true, this section's own box included, so
                // all sections get the same treatment again.
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBOrdersConfig.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }


        /// <summary>
        /// Same selection and highlight pattern as the orders handler, applied to the products
        /// configuration section, with an extra reset of the update modes on uncheck.
        /// </summary>
        private void rBProducts_CheckedChanged(object sender, System.EventArgs e)
        {

            if (rBProducts.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBProductsConfiguration.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etd => etd != gBProductsConfiguration).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(ete => ete != rBProducts).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBProductsConfiguration.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;

            }
            else
            {
                // Every group box is passed with true before the update modes are cleared, so the
                // products section loses its exclusive state first.
                SetGroupBoxProperties(xGroupBoxList, true);

                // Only the products handler clears the three update-mode radio buttons. Turning
                // products off leaves no update mode chosen, and turning it back on does not
                // restore the earlier choice.
                rBUpdateFast.IsChecked = false;
                rBUpdateFull.IsChecked = false;
                rBUpdateIncremential.IsChecked = false;
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBProductsConfiguration.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;


            }

        }

        /// <summary>
        /// Same selection and highlight pattern as the orders handler, applied to the invoice or
        /// receipt section.
        /// </summary>
        private void rBInvoiceOrReceipt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rBInvoiceOrReceipt.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBInvoiceOrReceipt.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etf => etf != gBInvoiceOrReceipt).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(etg => etg != rBInvoiceOrReceipt).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBInvoiceOrReceipt.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBInvoiceOrReceipt.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same selection and highlight pattern as the orders handler, applied to the product
        /// parameters section.
        /// </summary>
        private void rBProductParameters_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rBProductParameters.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBProductParameters.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(eth => eth != gBProductParameters).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(eti => eti != rBProductParameters).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBProductParameters.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBProductParameters.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same selection and highlight pattern as the orders handler, applied to the
        /// document-sending section. The orders status handler can disable this section on its own.
        /// </summary>
        private void rBSendInvoicesFromSubiekt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rBSendInvoicesFromSubiekt.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBSendInvoicesFromSubiekt.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etj => etj != gBSendInvoicesFromSubiekt).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(etk => etk != rBSendInvoicesFromSubiekt).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBSendInvoicesFromSubiekt.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBSendInvoicesFromSubiekt.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same selection and highlight pattern as the orders handler, applied to the database
        /// backup section.
        /// </summary>
        private void rBBackupDatabase_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rBBackupDatabase.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBBackupDatabase.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etl => etl != gBBackupDatabase).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(etm => etm != rBBackupDatabase).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBBackupDatabase.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBBackupDatabase.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same selection and highlight pattern as the orders handler, applied to the Allegro
        /// section.
        /// </summary>
        private void rBAllegro_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rBAllegro.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBAllegro.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etn => etn != gBAllegro).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(eto => eto != rBAllegro).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBAllegro.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBAllegro.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }

        }

        /// <summary>
        /// Same pattern as the orders handler, for the warehouse quantity section. It is hooked to
        /// CheckStateChanged and reads IsChecked at the moment the event runs.
        /// </summary>
        private void rBSendWarehousesQuantity_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (rBSendWarehousesQuantity.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBSendWarehousesQuantity.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etp => etp != gBSendWarehousesQuantity).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(etq => etq != rBSendWarehousesQuantity).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBSendWarehousesQuantity.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBSendWarehousesQuantity.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same pattern as the orders handler, for the products import section. It is hooked to
        /// CheckStateChanged.
        /// </summary>
        private void rBProductsImport_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (rBProductsImport.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBProductsImportConfiguration.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etr => etr != gBProductsImportConfiguration).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(ets => ets != rBProductsImport).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBProductsImportConfiguration.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBProductsImportConfiguration.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same pattern as the orders handler, for the customers section. It is hooked to
        /// CheckStateChanged.
        /// </summary>
        private void rBCustomers_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (rBCustomers.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBCustomers.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(ett => ett != gBCustomers).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(etu => etu != rBCustomers).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBCustomers.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBCustomers.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Same pattern as the orders handler, for the product download section. It is hooked to
        /// CheckStateChanged.
        /// </summary>
        private void rBDownloadProducts_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (rBDownloadProducts.IsChecked == true)
            {
                //włączam ich gdy jest zaznaczone
                gBDownloadProducts.Enabled = true;
                System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> xTemp = new System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox>();
                xTemp.AddRange(xGroupBoxList.Where(etv => etv != gBDownloadProducts).ToList());
                SetGroupBoxProperties(xTemp, false);
                System.Collections.Generic.List<System.Windows.Forms.Control> xCBs = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                xCBs.AddRange(xControlList.Where(etw => etw != rBDownloadProducts).ToList());
                SetCheckboxProperties(xCBs);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBDownloadProducts.GroupBoxElement.Content.Children[1];
                border2.Width = 4;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.OuterBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                SetGroupBoxProperties(xGroupBoxList, true);
                Telerik.WinControls.Primitives.BorderPrimitive border2 = (Telerik.WinControls.Primitives.BorderPrimitive)gBDownloadProducts.GroupBoxElement.Content.Children[1];
                border2.Width = 1;
                border2.BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
                border2.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                border2.ForeColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Receipts and invoices download exclude each other. Checking one disables and unchecks
        /// the other.
        /// </summary>
        private void cBDownloadReceipts_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cBDownloadReceipts.Checked == true)
            {
                // This box is disabled before it is unchecked. When invoices was checked,
                // unchecking it may run its own handler, which only re-enables receipts. Receipts
                // is already enabled at that point, so the two handlers do not keep toggling each
                // other.
                cBDownloadInvoices.Enabled = false;
                cBDownloadInvoices.Checked = false;
            }
            else
            {
                // Unchecking receipts re-enables invoices but leaves it unchecked; the user has to
                // tick it again.
                cBDownloadInvoices.Enabled = true;

            }
        }

        /// <summary>
        /// Mirror of the receipts handler, with the roles of the two boxes swapped.
        /// </summary>
        private void cBDownloadInvoices_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cBDownloadInvoices.Checked == true)
            {
                // The order mirrors the receipts handler: disable first, then uncheck. If receipts
                // was checked, its handler only re-enables invoices, which is already enabled.
                cBDownloadReceipts.Enabled = false;
                cBDownloadReceipts.Checked = false;
            }
            else
            {
                // Unchecking invoices re-enables receipts but leaves it unchecked; the user has to
                // tick it again.
                cBDownloadReceipts.Enabled = true;

            }
        }

        /// <summary>
        /// Status-only mode. Checking it disables and unchecks the five order download and update
        /// options, and also disables the document-sending section.
        /// </summary>
        private void cBOrdersStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cBOrdersStatus.Checked == true)
            {
                cBUpdateOrderStatusByFlags.Enabled = false;
                cBUpdateOrderStatusByFlags.Checked = false;
                cBUpdateOrders.Checked = false;
                cBUpdateOrders.Enabled = false;
                cBDownloadOrders.Enabled = false;
                cBDownloadOrders.Checked = false;
                cBDownloadOrdersAllegro.Enabled = false;
                cBDownloadOrdersAllegro.Checked = false;
                cBDownloadOrdersAllegrByUpdate.Enabled = false;
                cBDownloadOrdersAllegrByUpdate.Checked = false;
                gBSendInvoicesFromSubiekt.Enabled = false; //zamykam możliwość wysyłki dokumentów, bo tak nie może być, że nie będę wysyłał dokumentów
            }
            else
            {
                // Only Enabled is restored here. The options unchecked above stay unchecked, so
                // the user's earlier choices are lost after toggling the status box on and off.
                cBUpdateOrderStatusByFlags.Enabled = true;
                cBUpdateOrders.Enabled = true;
                cBDownloadOrders.Enabled = true;
                cBDownloadOrdersAllegro.Enabled = true;
                cBDownloadOrdersAllegrByUpdate.Enabled = true;
            }
        }
    }
}
