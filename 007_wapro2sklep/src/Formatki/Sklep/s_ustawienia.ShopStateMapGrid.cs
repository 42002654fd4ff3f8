/*
 * Loads the lookup lists and saved mappings for three mapping grids on the settings form from an
 * emow2s context. Values stored under the current setting (IdUstawienia) are paired with values
 * stored under the source shop (uProdukty.Sklep_Source). Status, payment and delivery mappings all
 * come from ShopStateMaps and are told apart by ssm_Type 1, 2 and 3, bound to rGVShopStateMap,
 * rGVShopStateMap2 and rGVShopStateMap3 in that order. Two combo boxes, cb2sklepChangeStatus and
 * cb2SklepCOD, reuse the same lookup lists and take their selection from uProdukty. ConnEmo,
 * IdUstawienia and uProdukty are all read during the call.
 */
namespace wapro2sklep.Formatki.Sklep
{
    using System.Linq;
    using global::SG9KiyIbtdgGDf12qr;
    
    
    public partial class s_ustawienia: Telerik.WinControls.UI.RadForm
    {
        
        /// <summary>
        /// Each lookup list gets one extra item built in code, with text from tE1kD1vbB(132020) and
        /// an id of 0, added after the stored rows.
        /// </summary>
        private void ZaladujGridaShopStateMap()
        {
            // Only this grid has its rows cleared explicitly; the other two grids are refreshed
            // just by reassigning their DataSource further down.
            this.rGVShopStateMap.Rows.Clear();
            try {
                // Every query ends in ToList inside this block, so the bound lists are plain
                // in-memory lists that stay usable after the context is disposed.
                using (wapro2sklep.model.emow2s emoctx = new wapro2sklep.model.emow2s(this.ConnEmo.ConnectionString)) {
                    // This one list instance backs both cb2sklepChangeStatus and the first combo
                    // column of the status grid, so both show the same items, including the added
                    // id-0 entry.
                    System.Collections.Generic.List<wapro2sklep.model.statusy> statusyList = emoctx.statusy.Where(p => (p.st_Sklep == this.IdUstawienia)).ToList();
                    // Example: if three statuses match the setting, the list holds four items, the
                    // last with st_SklepId 0.
                    statusyList.Add(new wapro2sklep.model.statusy
                                {
                                    st_Nazwa = z2jc63fLkugS1X8Q9N.tE1kD1vbB(132020),
                                    st_SklepId = 0,
                                });
                    this.cb2sklepChangeStatus.DataSource = statusyList;
                    this.cb2sklepChangeStatus.DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256348);
                    this.cb2sklepChangeStatus.ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256368);
                    // Assigned after DataSource and both member names, so the stored value is
                    // matched against the newly bound items.
                    this.cb2sklepChangeStatus.SelectedValue = this.uProdukty.Sklep_ChangeStatus;
                    // Same query keyed by the source shop instead of the setting; it feeds the
                    // grid's second combo column.
                    System.Collections.Generic.List<wapro2sklep.model.statusy> statusyListShop = emoctx.statusy.Where(p => (p.st_Sklep == this.uProdukty.Sklep_Source)).ToList();
                    statusyListShop.Add(new wapro2sklep.model.statusy
                                {
                                    st_Nazwa = z2jc63fLkugS1X8Q9N.tE1kD1vbB(132020),
                                    st_SklepId = 0,
                                });
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).DataSource = statusyList;
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256348);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256368);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).DataSource = statusyListShop;
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256348);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256368);
                    // Both column lookups are assigned before the rows are bound, so each combo
                    // cell already has its list when the mapping rows arrive; type 1 rows hold the
                    // status mappings.
                    this.rGVShopStateMap.DataSource = emoctx.ShopStateMaps.Where(p => ((p.ssm_Setting == this.IdUstawienia) 
                                    && (p.ssm_Type == 1))).ToList();
                    // Payments follow the status pattern: the setting's list goes to the column
                    // keyed 256392 and the source shop's list to the column keyed 256418.
                    System.Collections.Generic.List<wapro2sklep.model.Payment> paymentsList = emoctx.Payments.Where(p => (p.payment_Setting == this.IdUstawienia)).ToList();
                    paymentsList.Add(new wapro2sklep.model.Payment
                                {
                                    payment_Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(132020),
                                    payment_Id = 0,
                                });
                    System.Collections.Generic.List<wapro2sklep.model.Payment> paymentsListShop = emoctx.Payments.Where(p => (p.payment_Setting == this.uProdukty.Sklep_Source)).ToList();
                    // This extra entry sets payment_ShopId to 0, while the setting list's extra
                    // entry sets payment_Id; both columns use the value member from key 256474.
                    paymentsListShop.Add(new wapro2sklep.model.Payment
                                {
                                    payment_Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(132020),
                                    payment_ShopId = 0,
                                });
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap2.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).DataSource = paymentsList;
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap2.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256446);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap2.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256474);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap2.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).DataSource = paymentsListShop;
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap2.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256446);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap2.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256474);
                    // Type 2 rows hold the payment mappings.
                    this.rGVShopStateMap2.DataSource = emoctx.ShopStateMaps.Where(p => ((p.ssm_Setting == this.IdUstawienia) 
                                    && (p.ssm_Type == 2))).ToList();
                    // Deliveries repeat the same pairing for the third grid; here both extra
                    // entries set delivery_Id to 0.
                    System.Collections.Generic.List<wapro2sklep.model.Delivery> deliveriesList = emoctx.Deliveries.Where(p => (p.delivery_Setting == this.IdUstawienia)).ToList();
                    deliveriesList.Add(new wapro2sklep.model.Delivery
                                {
                                    delivery_Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(132020),
                                    delivery_Id = 0,
                                });
                    System.Collections.Generic.List<wapro2sklep.model.Delivery> deliveriesListShop = emoctx.Deliveries.Where(p => (p.delivery_Setting == this.uProdukty.Sklep_Source)).ToList();
                    deliveriesListShop.Add(new wapro2sklep.model.Delivery
                                {
                                    delivery_Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(132020),
                                    delivery_Id = 0,
                                });
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap3.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).DataSource = deliveriesList;
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap3.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256498);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap3.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256392)])).ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256528);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap3.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).DataSource = deliveriesListShop;
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap3.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256498);
                    ((Telerik.WinControls.UI.GridViewComboBoxColumn)(this.rGVShopStateMap3.Columns[z2jc63fLkugS1X8Q9N.tE1kD1vbB(256418)])).ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256528);
                    // cb2SklepCOD shares the paymentsListShop instance with the second grid's
                    // source column but takes its value member from key 256554, so its selection
                    // is matched on a different property than the grid cells use.
                    this.cb2SklepCOD.DataSource = paymentsListShop;
                    this.cb2SklepCOD.DisplayMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256446);
                    this.cb2SklepCOD.ValueMember = z2jc63fLkugS1X8Q9N.tE1kD1vbB(256554);
                    this.cb2SklepCOD.SelectedValue = this.uProdukty.Sklep_COD;
                    // Type 3 rows hold the delivery mappings; this grid is bound last, after the
                    // COD combo box.
                    this.rGVShopStateMap3.DataSource = emoctx.ShopStateMaps.Where(p => ((p.ssm_Setting == this.IdUstawienia) 
                                    && (p.ssm_Type == 3))).ToList();
                }
            }
            catch (System.Exception ex) {
                // A failure at any step stops loading and leaves whatever was already bound in
                // place; with no evLog the error is dropped without any notice.
                if (this.evLog != null) {
                    // Only a prefix and ex.Message are logged, so the stack trace and inner
                    // exceptions are not recorded.
                    this.evLog.WriteEntry(z2jc63fLkugS1X8Q9N.tE1kD1vbB(256586) + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }
    }
}
