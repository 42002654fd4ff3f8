/*
 * Binds the shop settings form's grids and combo boxes for the settings record IdUstawienia. Each
 * loader first points combo-box columns at lookup lists held in form fields (lDocType, lShopState,
 * lSeries, lPayments and others), then sets the grid's own rows, so those fields must be filled
 * before any loader runs. Document maps and event messages are read through the ConnEmo
 * connection, while discount groups are read through ConnStr. Each loader catches its own
 * exceptions and only writes them to evLog when it exists, so a failure can leave a grid partly
 * configured. Loading events also inserts default rows into the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using bralaVik.Helpers;
using System.Data.SqlClient;
using bralaVik.Rejestry.Helpers;

using wapro2sklep.model;
using lormeVan.Set.Zamowienia;
using System.Collections.Generic;
using lormeVan.Get;
using lormeVan.Get.Ustawienia;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using bralaVik;
using calbetro.Connection;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        #region Function
        
        void ZaladujGridaMapaDocs()
        {
            // Existing rows are cleared before anything else, so a failed reload leaves an empty
            // grid rather than stale maps.
            this.rGVMapsDocs.Rows.Clear();
            try
            {
                using (emow2s db = new emow2s(ConnEmo.ConnectionString))
                {
                    // The type id serves two purposes: it picks which documents_maps rows are
                    // loaded and how the ERP state column is bound. It is 2 when invoices are made
                    // in the ERP order, otherwise 1.
                    int typeId = uProdukty.InvoiceInERPOrder ? 2 : 1;

                    // Each combo column is found by name and cast with as, so a missing or
                    // differently typed column gives null and the next line throws into the catch.
                    GridViewComboBoxColumn lFristColum = this.rGVMapsDocs.Columns["docm_Type"] as GridViewComboBoxColumn;
                    lFristColum.DataSource = lDocType;
                    lFristColum.DisplayMember = "Name";
                    lFristColum.ValueMember = "SKU";


                    GridViewComboBoxColumn lSecondColum = this.rGVMapsDocs.Columns["docm_Shop"] as GridViewComboBoxColumn;
                    lSecondColum.DataSource = lTypeMaps;
                    lSecondColum.DisplayMember = "Name";
                    lSecondColum.ValueMember = "SKU";


                    GridViewComboBoxColumn lThirdColum = this.rGVMapsDocs.Columns["docm_ShopDoc"] as GridViewComboBoxColumn;
                    lThirdColum.DataSource = lInput;
                    lThirdColum.DisplayMember = "Name";
                    lThirdColum.ValueMember = "SKU";



                    GridViewComboBoxColumn lForthColum = this.rGVMapsDocs.Columns["docm_StateERP"] as GridViewComboBoxColumn;

                    // With type 2 the ERP state column lists ERP states and stores their numeric
                    // Id.
                    if(typeId == 2)
                    {
                        lForthColum.DataSource = lERPState;
                        lForthColum.DisplayMember = "Name";
                        lForthColum.ValueMember = "Id";
                    }
                    else
                    {
                        // Otherwise shop states are copied into ShopStatus items whose SKU is the
                        // Id as text. For example, Id 5 becomes "5", and the column then stores
                        // SKU.
                        List<ShopStatus> lTmp = new List<ShopStatus>();
                        foreach (Record lVal in lShopState)
                        {
                            lTmp.Add(new ShopStatus() {Name = lVal.Name, SKU=lVal.Id.ToString() });
                        }

                        lForthColum.DataSource = lTmp;
                        lForthColum.DisplayMember = "Name";
                        lForthColum.ValueMember = "SKU";
                    }

                    GridViewComboBoxColumn lFiveColumn = this.rGVMapsDocs.Columns["docm_StateShop"] as GridViewComboBoxColumn;
                    // This column always lists shop states by numeric Id, through a BindingSource
                    // over lShopState.
                    lFiveColumn.DataSource = new System.Windows.Forms.BindingSource(lShopState, null);
                    lFiveColumn.DisplayMember = "Name";
                    lFiveColumn.ValueMember = "Id";

                    // Rows are limited to this settings record and the chosen type. They are bound
                    // after all five columns have their sources.
                    this.rGVMapsDocs.DataSource = db.documents_maps.Where(r => r.docm_Sklep == this.IdUstawienia && r.docm_Type == typeId).ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. With no evLog they pass silently.
                if (evLog != null) evLog.WriteEntry("ZaladujGridaMapaDocs: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }
       
        void ZaladujGridaPlatnosci(){
            try
            {


                // The factory is asked for settings of kind 3 with both connection strings. This
                // object is used only to load the VAT rates and is disposed at the end of the try
                // block.
                lormeVan.Get.Ustawienia.IUstawienia u = lormeVan.Get.Fabryka.GetUstawienia(3, this.ConnStr, this.ConnEmoStr);
                u.IdUstawienia = IdUstawienia;
                u.Conn = Conn;


               
                // This table of VAT rates feeds the B2B delivery vat_rate column through its
                // DefaultView, using Nazwa as display and Id as value.
                DataTable lTmp = u.LadowanieStawkaVAT();

                List<ERPPayment> lPaymentsERPCollection = new List<ERPPayment>();
                // Reads the ERP's payment forms from DSA; they must be loaded before this runs.
                foreach(DataRow lPayment in DSA.Tables["PlatnosciModerowane"].Rows)
                {
                    Int32 lVal = 0;
                    // An Id that does not parse leaves lVal at 0, so such payments share
                    // Id 0 in the column.
                    Int32.TryParse(lPayment["Id"].ToString(), out lVal);
                    string lName = lPayment["Nazwa"].ToString();
                    lPaymentsERPCollection.Add(new ERPPayment() { Name = lName, Id = lVal });
                }
                
                // Series are split by id range: below 100 for invoice series, 100 and up for
                // the invoice filter, and only 100 to 199 for the receipt filter. A series of 150
                // therefore appears in both filter lists.
                this.cbInvoiceSeries.DataSource = lSeries.Where(r => r.Id < 100 && r.Id >= 0).ToList();
                this.cbInvoiceSeries.DisplayMember = "Name";
                this.cbInvoiceSeries.ValueMember = "Id";
                // The stored series is selected after DataSource is set. A stored id outside this
                // filtered list cannot be shown as selected.
                this.cbInvoiceSeries.SelectedValue = uProdukty.InvoiceSeries;

                this.cbInvoiceFiltrSeria.DataSource = lSeries.Where(r => r.Id >= 100).ToList();
                this.cbInvoiceFiltrSeria.DisplayMember = "Name";
                this.cbInvoiceFiltrSeria.ValueMember = "Id";
                this.cbInvoiceFiltrSeria.SelectedValue = uProdukty.InvoiceFiltrSeries;
                                
                this.cbReceiptFiltrSeria.DataSource = lSeries.Where(r => r.Id >=100 && r.Id < 200).ToList();
                this.cbReceiptFiltrSeria.DisplayMember = "Name";
                this.cbReceiptFiltrSeria.ValueMember = "Id";
                this.cbReceiptFiltrSeria.SelectedValue = uProdukty.ReceiptFiltrSeries;

                // These four columns describe one row of lMaps: shop payment, delivery, payment
                // type and the ERP payment form chosen for it.
                GridViewComboBoxColumn lpayment_method27 = this.dgvPlatnosciSubiekta.Columns["payment_method"] as GridViewComboBoxColumn;
                lpayment_method27.DataSource = lPayments;
                lpayment_method27.DisplayMember = "Name";
                lpayment_method27.ValueMember = "Id";

                GridViewComboBoxColumn lDelivery = this.dgvPlatnosciSubiekta.Columns["delivery_method"] as GridViewComboBoxColumn;
                lDelivery.DataSource = lDeliveries;
                lDelivery.DisplayMember = "Name";
                lDelivery.ValueMember = "Id";

                GridViewComboBoxColumn lpayment_type = this.dgvPlatnosciSubiekta.Columns["payment_type"] as GridViewComboBoxColumn;
                lpayment_type.DataSource = lPaymentType;
                lpayment_type.DisplayMember = "Name";
                lpayment_type.ValueMember = "Id";

                GridViewComboBoxColumn lERPPayment = this.dgvPlatnosciSubiekta.Columns["erp_terminal"] as GridViewComboBoxColumn;
                // ERP payment forms are listed sorted by name. Entries with an Id of 0 keep their
                // separate names but share one value.
                lERPPayment.DataSource = lPaymentsERPCollection.OrderBy(r=>r.Name).ToList();
                lERPPayment.DisplayMember = "Name";
                lERPPayment.ValueMember = "Id";

                dgvPlatnosciSubiekta.DataSource = lMaps;

                #region B2B

                // A new BindingSource is built over the view, so this column reads the VAT table
                // loaded above.
                GridViewComboBoxColumn lDeliveryVat = this.RGVDeliveries.Columns["vat_rate"] as GridViewComboBoxColumn;
                lDeliveryVat.DataSource = new System.Windows.Forms.BindingSource(lTmp.DefaultView, null);
                lDeliveryVat.DisplayMember = "Nazwa";
                lDeliveryVat.ValueMember = "Id";

                GridViewComboBoxColumn lFiscalPaymentColumn = this.RGVPayment.Columns["fiscal_payment"] as GridViewComboBoxColumn;
                lFiscalPaymentColumn.DataSource = lFiscalPayment;
                lFiscalPaymentColumn.DisplayMember = "Name";
                lFiscalPaymentColumn.ValueMember = "SKU";

                GridViewComboBoxColumn lShopPaymentColumn = this.RGVPayment.Columns["shop_payment"] as GridViewComboBoxColumn;
                lShopPaymentColumn.DataSource = lShopPays;
                lShopPaymentColumn.DisplayMember = "Name";
                lShopPaymentColumn.ValueMember = "SKU";
            
                // lDeliveries and lPayments are the same objects used as column sources above.
                // Here they also become the rows of the B2B delivery and payment grids.
                RGVDeliveries.DataSource = lDeliveries;

                RGVPayment.DataSource = lPayments;

                cbB2BOutputDoc.DataSource = lOutPutDouments;
                cbB2BOutputDoc.DisplayMember = "Name";
                cbB2BOutputDoc.ValueMember = "SKU";
                // A stored output document of 0 or less falls back to 1. For example, 0 selects 1
                // and 3 selects 3.
                cbB2BOutputDoc.SelectedValue  = uProdukty.B2BOutputDocument > 0 ? this.uProdukty.B2BOutputDocument : 1;

                cbFirmaB2B.DataSource = lFirmaB2B;
                cbFirmaB2B.DisplayMember = "Name";
                cbFirmaB2B.ValueMember = "Id";
                // The B2B company is preselected from the stored id, taken from lFirmaB2B by Id.
                cbFirmaB2B.SelectedValue = this.uProdukty.B2BFirmaId;

                #endregion B2B

                u.Dispose();
                u = null;

            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("LoadERPConfigurationForm error: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        private void ZaladujDBName()
        {
            // Copies the multiple-databases flag and the database name from uDB into the form
            // controls.
            chkWieleBaz.Checked = uDB.dbMultiple;
            txtDBname.Text = uDB.dbName;
        }

        void ZaladujGridaZdarzen()
        {
            
            try
            {
                using (emow2s db = new emow2s(ConnEmo.ConnectionString))
                {

                    //ustawienie wartości domyślnych
                    foreach (Event lE in lormeVan.Set.Zamowienia.ImportDokumentu.Events)
                    {
                        // Every event known to ImportDokumentu gets a row for this shop with
                        // status 0 if it has none yet. One query runs per event, and existing rows
                        // keep their status.
                        if (db.status_Message.Where(r => r.msgs_Sklep == this.IdUstawienia && r.msgs_Message == lE.Id).FirstOrDefault() == null)
                        {
                            db.SingleInsert(new status_msg() { msgs_Message = lE.Id, msgs_Status = 0, msgs_Sklep = this.IdUstawienia });
                        }
                    }

                    // Rows are read after the inserts, so the grid includes the defaults just
                    // added.
                    List<status_msg> lMsg = db.status_Message.Where(r => r.msgs_Sklep == this.IdUstawienia).ToList();

                    GridViewComboBoxColumn lFristColum = this.rGVEvents.Columns["msgs_Message"] as GridViewComboBoxColumn;
                    // The message column lists the same event collection used for the defaults,
                    // matching rows by event Id.
                    lFristColum.DataSource = lormeVan.Set.Zamowienia.ImportDokumentu.Events;
                    lFristColum.DisplayMember = "Name";
                    lFristColum.ValueMember = "Id";

                    GridViewComboBoxColumn lSecondtColum = this.rGVEvents.Columns["msgs_Status"] as GridViewComboBoxColumn;
                    // Statuses are sorted by name for display, and the column stores st_Id.
                    lSecondtColum.DataSource = lStatuses.OrderBy(r => r.st_Nazwa).ToList();
                    lSecondtColum.DisplayMember = "st_Nazwa";
                    lSecondtColum.ValueMember = "st_Id";

                    this.rGVEvents.DataSource = lMsg;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("ZaladujGridaZdarzen:" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        public void ZaladujGridaRabatow()
        {
           
            // The list starts empty and is replaced by the query result.
            List<grupy_kontrahentow> City = new List<grupy_kontrahentow>();
            
            try
            {
                // This context uses ConnStr, the ERP connection, rather than ConnEmo, because the
                // groups come from the ERP table.
                using (emow2s db = new emow2s(ConnStr))
                {
                    // Only groups of the current company are read, passed as a parameter. Export
                    // is forced to false in SQL and set below from the stored setting.
                    string lSql = "Select ID_GRUPY,ID_FIRMY,NAZWA, cast(0 as bit) as [Export] FROM  STA_GRUPA_KONTRAHENT where ID_FIRMY = @id";
                    City = db.Database.SqlQuery<grupy_kontrahentow>(lSql, new SqlParameter("@id", FirmaId)).ToList();
                    // The setting holds selected group ids, each wrapped in square brackets. If it
                    // is null, Contains throws and the grid is not bound.
                    string lTmp = uProdukty.ExportCustomersDiscount;
                    foreach (var value in City)
                    {
                        // Brackets keep ids from matching inside others. Group 12 is checked only
                        // when "[12]" is present, so "[112]" does not mark it.
                        if (lTmp.Contains(string.Format("[{0}]", value.ID_GRUPY))) value.Export = true;
                    }
                    // The grid is bound to the list after the Export flags are set, so checked
                    // boxes appear on first display.
                    this.rGVDiscountCustomers.DataSource = City;
                }

            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("ZaladujGridaRabatow: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }
        #endregion Function

        #region Szablony

        #endregion Szablony
    }
}
