/*
 * Handles events of the shop settings form. Edits in the rGVShopStateMap3 grid are mirrored into
 * ShopStateMap records of type 3. A change of shop source rebinds the status, payment, delivery
 * and channel pickers, and a confirmed request deletes every program status. Search text filters
 * and lays out the checkboxes in gbInne, and B2B settings are stored in uProdukty and refreshed
 * through ShowB2B. Each handler that uses the database opens its own emow2s context from
 * ConnEmo.ConnectionString and disposes it when done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lormeVan.Get;
using wapro2sklep.model;
using Telerik.WinControls.Export;
using Telerik.WinControls.Data;
using System.Diagnostics;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Linq;
using ixraLio;
using bralaVik.Helpers;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Keeps type 3 ShopStateMap records for the current IdUstawienia in step with grid rows.
        /// Only the first entry of e.NewItems is handled, and a null or empty NewItems list does
        /// nothing.
        /// </summary>
        private void rGVShopStateMap3_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if(e.NewItems != null && e.NewItems.Count > 0) {

                try {

                    
                    if (e.NewItems[0] is Telerik.WinControls.UI.GridViewDataRowInfo dGrRow) {

                        // A row that has not been saved yet has a null id, which becomes 0, so the
                        // lookup below matches no stored record.
                        int Id = (dGrRow.Cells["ssm_Id"].Value == null) ? 0 : (int)dGrRow.Cells["ssm_Id"].Value;

                        using (emow2s db = new emow2s(ConnEmo.ConnectionString)) {

                            if (e.Action == NotifyCollectionChangedAction.Add) {

                                // Null cells are stored as 0, so a row added with both state
                                // columns empty is saved with StateIn 0 and StateOut 0.
                                ShopStateMap shopState = new ShopStateMap {
                                    ssm_Setting = (int?)IdUstawienia,
                                    ssm_StateIn = (dGrRow.Cells["ssm_StateIn"].Value == null) ? 0 : (int)dGrRow.Cells["ssm_StateIn"].Value,
                                    ssm_StateOut = (dGrRow.Cells["ssm_StateOut"].Value == null) ? 0 : (int)dGrRow.Cells["ssm_StateOut"].Value,
                                    ssm_Type = 3 // 3 - typ 
                                };

                                db.SingleInsert(shopState);
                                // Writes the generated id back into the row so that later edit and
                                // remove events for this row can find the record.
                                dGrRow.Cells["ssm_Id"].Value = shopState.ssm_Id;

                            } else {

                                // Filtering on setting and type as well as id means a record
                                // belonging to another setting or another map type is never
                                // matched.
                                ShopStateMap shopState = db.ShopStateMaps.Where(o => o.ssm_Setting == (int?)this.IdUstawienia && o.ssm_Id == Id && o.ssm_Type == 3).FirstOrDefault();

                                // Remove deletes the record that was found. Any other action that
                                // is not Add updates the record, but only when one was found.
                                if (e.Action == NotifyCollectionChangedAction.Remove) {

                                    db.SingleDelete(shopState);
                                } else if (shopState != null) {
                                    shopState.ssm_StateIn = (dGrRow.Cells["ssm_StateIn"].Value == null) ? 0 : (int)dGrRow.Cells["ssm_StateIn"].Value;
                                    shopState.ssm_StateOut = (dGrRow.Cells["ssm_StateOut"].Value == null) ? 0 : (int)dGrRow.Cells["ssm_StateOut"].Value;
                                    db.SingleUpdate(shopState);
                                }
                            }
                        }
                    }
                } catch(Exception Ex) {
                    // Errors are not rethrown. They are logged only when evLog exists, so the grid
                    // can show a row that was never saved.
                    if ( evLog != null )
                        evLog.WriteEntry($"Wystąpił bład podczas zapisy ustawień harmonogramu :{Ex.Message}", EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Reloads every picker that depends on the selected shop, using that shop's statuses,
        /// deliveries and payments.
        /// </summary>
        private void cb2SklepSource_SelectedValueChanged(object sender, EventArgs e)
        {
            try {

                ComboBox cbSender = (ComboBox)sender;

                int shopId = 0;

                // SelectedValue can hold either a whole sklepy item or a plain int id, depending
                // on how the combo is bound at that moment.
                if (cbSender.SelectedValue is sklepy) {
                    shopId = ((sklepy)cbSender.SelectedValue).s_Id;
                } else if (cbSender.SelectedValue != null) {
                    shopId = (int)cbSender.SelectedValue;
                }

                // An id of 0 means no platform was chosen, and the current bindings are left as
                // they are.
                if (shopId == 0) //ustawienie pustej platformy
                    return;

                using (emow2s emow2s = new emow2s(ConnEmo.ConnectionString)) {

                    List<wapro2sklep.model.statusy> listStatus = emow2s.statusy.Where(o => o.st_Sklep == shopId).ToList();
                    // Each list gets an extra "---" entry with id 0 appended at the end, which
                    // works as the empty choice.
                    listStatus.Add(new statusy() { st_Nazwa = "---", st_SklepId = 0 });

                    List<wapro2sklep.model.Delivery> listDelivery = emow2s.Deliveries.Where(o => o.delivery_Setting == shopId).ToList();
                    listDelivery.Add(new Delivery() { delivery_Name = "---", delivery_Id = 0 });

                    List<wapro2sklep.model.Payment> listPayment = emow2s.Payments.Where(o => o.payment_Setting == shopId).ToList();
                    listPayment.Add(new Payment() { payment_Name = "---", payment_ShopId = 0 });

                    GridViewComboBoxColumn columnOut = this.rGVShopStateMap.Columns["ssmDelivery_Id"] as GridViewComboBoxColumn;
                    columnOut.DataSource = listStatus;
                    columnOut.DisplayMember = "st_Nazwa";
                    columnOut.ValueMember = "st_IdWapro";

                    GridViewComboBoxColumn columnOutPayment = this.rGVShopStateMap2.Columns["ssmDelivery_Payment"] as GridViewComboBoxColumn;
                    columnOutPayment.DataSource = listPayment;
                    columnOutPayment.DisplayMember = "payment_Name";
                    columnOutPayment.ValueMember = "payment_Id";

                    GridViewComboBoxColumn columnOutDelivery = this.rGVShopStateMap3.Columns["ssmDelivery_Delivery"] as GridViewComboBoxColumn;
                    columnOutDelivery.DataSource = listDelivery;
                    columnOutDelivery.DisplayMember = "delivery_Name";
                    columnOutDelivery.ValueMember = "delivery_Id";

                    // The same listStatus and listPayment instances also back the grid columns
                    // above, so the combos and the columns share their items.
                    this.cb2sklepChangeStatus.DataSource = listStatus;
                    this.cb2sklepChangeStatus.DisplayMember = "st_Nazwa";
                    this.cb2sklepChangeStatus.ValueMember = "st_IdWapro";
                    // The saved value is selected only after the new DataSource is set, so it is
                    // matched against the freshly loaded items.
                    this.cb2sklepChangeStatus.SelectedValue = this.uProdukty.Sklep_ChangeStatus;


                    this.cb2SklepCOD.DataSource = listPayment;
                    this.cb2SklepCOD.DisplayMember = "payment_Name";
                    this.cb2SklepCOD.ValueMember = "payment_Id";
                    this.cb2SklepCOD.SelectedValue = this.uProdukty.Sklep_COD;

                    var Produkt = new bralaVik.Rejestry.Helpers.Produkty(ConnEmoStr, "Ogolne", shopId);
                    var Web = new bralaVik.Rejestry.Helpers.Webserwis(ConnEmoStr, "Ustawienia", shopId);


                    // Channels come from lChannels, which is the same for every shop, and only the
                    // saved selection is restored.
                    this.cb2sklepChannels.DataSource = this.lChannels;
                    this.cb2sklepChannels.DisplayMember = "Name";
                    this.cb2sklepChannels.ValueMember = "Id";
                    this.cb2sklepChannels.SelectedValue = this.uProdukty.Sklep_ChannelId;


                }
            } catch (Exception Ex) {
                if ( evLog != null )
                    evLog.WriteEntry($"Wystąpił bład podczas zmiany platformy sklepu :{Ex.Message}", EventLogEntryType.Error);
            }

        }

        /// <summary>
        /// Runs only after the user answers Yes to the confirmation question.
        /// </summary>
        private void butRemoveProgramStatus_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy jesteś pewien usunięcia wszystkich statusów programowych?", "emoWapro2Sklep", MessageBoxButtons.YesNo,
         MessageBoxIcon.Question) == DialogResult.Yes) {
                try {

                    using (emow2s emow2s = new emow2s(ConnEmo.ConnectionString)) {

                        List<wapro2sklep.model.status_program> statPro = emow2s.status_program.ToList();
                        // Deletes every program status row, regardless of shop.
                        emow2s.BulkDelete(statPro);
                        // The emptied table is reloaded with the same context, lStatusesProgram is
                        // refreshed sorted by name, and then the form closes.
                        ZaladujStatusyProgramu(emow2s);
                        lStatusesProgram = emow2s.status_program.OrderBy(o => o.statpro_Nazwa).ToList();
                        this.Close();

                    }

                } catch (Exception Ex) {

                    if ( evLog != null )
                        evLog.WriteEntry($"Wystąpił bład podczas zapisywania statusów programowych :{Ex.Message}", bralaVik.Helpers.New.EventType.Error);
                }
            }



        }

        /// <summary>
        /// Shows only the checkboxes whose text contains the search text, ignoring case, and packs
        /// them into two columns in alphabetical order.
        /// </summary>
        private void txtInneSearch_TextChanged(object sender, EventArgs e)
        {
            TextBox txtSender = (TextBox)sender;

            // Every control in gbInne must be a RadCheckBox, otherwise Cast throws
            // InvalidCastException.
            var checkBoxControls = gbInne.Controls.Cast<RadCheckBox>().ToList().OrderBy(c => c.Text);

            int TopStart = 20;
            int LeftStart = 10;

            foreach (var control in checkBoxControls) {


                // Empty search text shows all checkboxes.
                if (string.IsNullOrEmpty(txtSender.Text) || control.Text.ToLower().Contains(txtSender.Text.ToLower())) {

                    control.Visible = true;

                    control.Left = LeftStart;
                    control.Top = TopStart;
                    // Each column takes half the group width less 10 px. Rows are 20 px apart,
                    // starting at left 10 and top 20.
                    control.Width = gbInne.Width / 2 - 10;

                    TopStart += 20;

                    // Moves to the right half once the next top would pass Height minus 20. For
                    // example, with Height 100 the left column holds tops 20, 40, 60 and 80, and
                    // the fifth box starts the right column at top 20.
                    if (gbInne.Height - 20 < TopStart) {
                        LeftStart = gbInne.Width / 2;
                        TopStart = 20;
                    }
                } else {
                    // Hidden boxes are also moved off to the corner, so they keep no position
                    // inside the layout.
                    control.Left = -10;
                    control.Top = -10;
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Acts only while B2B is enabled and the text is not empty. Every such keystroke saves the
        /// database name and enables the B2B controls.
        /// </summary>
        private void txtB2Bdb_TextChanged(object sender, EventArgs e)
        {
            TextBox textBoxSender = (TextBox)sender;

            if (uProdukty.B2BEnable && !string.IsNullOrEmpty(textBoxSender.Text)) {
                uProdukty.B2Bdb = textBoxSender.Text;
                uProdukty.Save();
                this.chkB2Bone2one.Enabled = true;
                this.chkB2BPurchasePrice.Enabled = true;
                this.cbCennikB2B.Enabled = true;
                this.cbMagazynB2B.Enabled = true;
                this.cbB2BPaymentCustomer.Enabled = true;
                this.cbB2BPaymentReseller.Enabled = true;
                this.txtB2BCustomer.Enabled = true;
                this.txtB2BReseller.Enabled = true;
                this.cbFirmaB2B.Enabled = true;

                // Passes false here, while the company handler below passes true for the same
                // refresh.
                this.ShowB2B(textBoxSender.Text, false);

            }
        }

        private void cbFirmaB2B_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cbFirmaB2B.SelectedValue != null) {

                int val = 0;
                // SelectedValue can be a whole Ustawienia.Record, whose null Id becomes 0, or a
                // plain int id.
                if (this.cbFirmaB2B.SelectedValue is lormeVan.Get.Ustawienia.Record) {
                    val = ((lormeVan.Get.Ustawienia.Record)this.cbFirmaB2B.SelectedValue).Id.GetValueOrDefault();
                } else {
                    val = (int)this.cbFirmaB2B.SelectedValue;
                }

                // Only positive ids are saved. The B2B view is then redrawn from the stored B2Bdb,
                // not from the text box.
                if (val > 0) {
                    uProdukty.B2BFirmaId = val;
                    uProdukty.Save();
                    this.ShowB2B(uProdukty.B2Bdb, true);
                }
            }
        }
    }
}
