/*
 * Handles the end of order loading and the export run for the order export window, plus static
 * helpers that work on the shop database. When the load worker finishes, the completion handler
 * binds the loaded orders to the grid. In background mode it then starts the export worker
 * straight away. The export worker calls export once, or once per marketplace with that
 * marketplace's orders and registry helpers, and gathers the reports and error text into the
 * errMsg and showReport fields. The static helpers read VAT mappings, record repeated export
 * errors and prune old ones, mark orders as realized, and pick the identifier that names an order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

using wapro2sklep.model;
using lormeVan.Set;
using lormeVan.Set.Zamowienia;

using bralaVik;
using bralaVik.web;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using zamowienia = wapro2sklep.model.zamowienia;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        /// <summary>
        /// Every failure path here closes the window. A successful load leaves it open, and in
        /// background mode it chains straight into the export worker.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            radWaitingBar1.StopWaiting();
            this.radWaitingBar1.Visible = false;

            // A StatusPrzyjecia of 0 skips showing orders entirely: the else branch calls
            // BrakStatusu and closes.
            if(uProdukty.StatusPrzyjecia != 0)
            {
                if (this.errMsg == string.Empty)
                {
                    try
                    {
                        // With no marketplaces, the Billing_Firstname column is hidden. Otherwise
                        // the Marketplace combo column shows the Name of the MyPlaces entry whose
                        // Id matches the row's value.
                        if (MyPlaces.Count == 0)
                        {
                             (this.dGVzam.Columns["Billing_Firstname"] as GridViewColumn).IsVisible = false;
                        }
                        else
                        {
                            GridViewComboBoxColumn ddl = this.dGVzam.Columns["Marketplace"] as GridViewComboBoxColumn;
                            ddl.DataSource = MyPlaces;
                            ddl.DisplayMember = "Name";
                            ddl.ValueMember = "Id";
                        }

                        dGVzam.DataSource = showOrder;
                        this.panel.Visible = true;

                        int zapisanych = 0;
                        // For example, 10 processed orders with 3 left in showOrder gives
                        // zapisanych = 7, so the title reads "[3/7]".
                        zapisanych = IloscPrzetwarzanychZamowien - showOrder.Count;

                        this.Text = String.Format("Eksport zamówień [{0}/{1}]", showOrder.Count, zapisanych);

                        // Background mode has no user step: the export button is turned off, the
                        // whole window is disabled, and the export worker starts at once.
                        if (this.wTle)
                        {
                            this.butPrzerwa.Enabled = true;
                            this.butExport.Enabled = false;

                            bWexport.ReportProgress(1, "Przetwarzam wszystkie sklepy ... ");
                            this.Enabled = false;
                            bWexport.RunWorkerAsync();
                        }
                        else
                        {
                            // The interactive path only sets the grid's auto-filter delay and
                            // waits for the user to start the export.
                            wapro2sklep.Formatki.Wapro.w_produkty.TimeAutoFilterDelay(dGVzam, 1000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while binding the grid or starting the export closes the
                        // window with the export button disabled, and the exception is not
                        // reported.
                        this.panel.Visible = true;
                        this.butExport.Enabled = false;
                        this.Close();
                    }
                }
                else
                {
                    // With a user present the error is shown in a message box. In background mode
                    // it goes to the event log when one is set. The window closes in both cases.
                    if (!this.wTle)
                    {
                        MessageBox.Show(this, "Błąd:" + Environment.NewLine + this.errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.butExport.Enabled = false;
                        this.Close();
                    }
                    else 
                    {
                        if (this.evLog != null)
                        {
                            this.evLog.WriteEntry("Błąd:" + Environment.NewLine + this.errMsg, System.Diagnostics.EventLogEntryType.Error);
                        }
                        this.Close();
                    }
                }
            }
            else
            {
                this.panel.Visible = true;
                this.butExport.Enabled = false;
                this.BrakStatusu();
                this.Close();
            }
            
        }

        /// <summary>
        /// Runs on the export worker. The sender is passed on as the worker inside ExportParam.
        /// </summary>
        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {   
            if (MyPlaces.Count == 0)
            {
                // With no marketplaces, a single export gets the full order list and the window's
                // own registry helpers.
                ExportResultParam expParam = export(new ExportParam
                {
                    ZamUpdate = ZamUpdate,
                    EnableB2B = EnableB2B,
                    EnableModule2sklep = EnableModule2sklep,

                    UpdateOrderOnlyStatus = this.UpdateOrderOnlyStatus,
                    UpdateOrderOnlyPayment = this.UpdateOrderOnlyPayment,
                    UpdateOrderOnlyPackage = this.UpdateOrderOnlyPackage,
                    UpdateOrderShopStatus = this.UpdateOrderShopStatus,

                    ConnStrEmo = ConnStrEmo,
                    evLog = evLog,
                    FirmaId = FirmaId,
                    idProgramu = IdProgramu,
                    IdUstawienia = IdUstawienia,
                    License_Pwd = License_Pwd,
                    License_User = License_User,
                    lOrders = lOrders,
                    showOrder = showOrder,
                    uProdukty = uProdukty,
                    uWebserwis = uWebserwis,
                    uSMTP = uSMTP,
                    uSMS = uSMS,
                    TimeStart = dtStart,
                    ConnStr = this.ConnStr,
                    worker = (BackgroundWorker)sender
                });

                // These fields hold the results for code that runs after the worker finishes.
                this.errMsg = expParam.errMsg;
                this.showReport = expParam.showReport;
            }
            else 
            {
                // The fields are reset first because each marketplace's results are appended to
                // them in the loop below.
                this.errMsg = string.Empty;
                this.showReport = new List<ReportViewModel>();

                this.przerwij = false;

                foreach (var myp in MyPlaces)
                {
                    // Orders are filtered by MarketId == myp.Id, so a marketplace with no orders
                    // still gets an export call with an empty list. Produkty and Webserwis are
                    // rebuilt per marketplace from the EmoRejestry connection, while all other
                    // settings are shared.
                    ExportResultParam expParam = export(new ExportParam
                    {
                        ZamUpdate = ZamUpdate,
                        EnableB2B = EnableB2B,
                        EnableModule2sklep = EnableModule2sklep,

                        UpdateOrderOnlyStatus = this.UpdateOrderOnlyStatus,
                        UpdateOrderOnlyPayment = this.UpdateOrderOnlyPayment,
                        UpdateOrderOnlyPackage = this.UpdateOrderOnlyPackage,
                        UpdateOrderShopStatus = this.UpdateOrderShopStatus,

                        ConnStrEmo = ConnStrEmo,
                        evLog = evLog,
                        FirmaId = FirmaId,
                        idProgramu = IdProgramu,
                        IdUstawienia = IdUstawienia,
                        License_Pwd = License_Pwd,
                        License_User = License_User,
                        lOrders = lOrders.Where(equ => equ.MarketId == myp.Id).ToList(),
                        showOrder = showOrder,
                        uProdukty = new bralaVik.Rejestry.Helpers.Produkty(Form1.GetConnStr("EmoRejestry", 10), "Produkty", IdUstawienia, myp.Id),
                        uWebserwis = new bralaVik.Rejestry.Helpers.Webserwis(Form1.GetConnStr("EmoRejestry", 10), "Webserwis", IdUstawienia, myp.Id),
                        uSMTP = uSMTP,
                        uSMS = uSMS,
                        TimeStart = dtStart,
                        ConnStr = this.ConnStr,
                        worker = (BackgroundWorker)sender
                    });

                    // Reports from all marketplaces are merged in MyPlaces order.
                    showReport.AddRange(expParam.showReport);

                    if (!string.IsNullOrEmpty(expParam.errMsg))
                    {
                        // Error texts are joined with no separator. The event log entry, by
                        // contrast, is prefixed with the marketplace name.
                        this.errMsg += expParam.errMsg;

                        if (this.evLog != null)
                        {
                            this.evLog.WriteEntry(string.Format("[{0}]\n\r{1}", myp.Name, expParam.errMsg), EventType.Error);
                        }
                    }

                    // przerwij is checked only after a marketplace finishes. A stop request
                    // therefore skips the remaining marketplaces but keeps the results already
                    // gathered.
                    if (this.przerwij)
                    {
                        this.przerwij = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the VAT mapping rows whose tax_Sklep equals IdUstawienia.
        /// </summary>
        public static List<VatMap> GetVatMap(int IdUstawienia)
        {
            List<VatMap> taxmaps = new List<VatMap>();

            try
            {
                using (var contextSklep = new emow2s(Form1.GetConnStr("WaproSklepDS", 10))) 
                {
                    // Category and Country are always 0, so CountryISO is the only country value.
                    // A null tax_IsNet becomes false.
                    taxmaps = contextSklep.tax_maps.Where(mt => mt.tax_Sklep == IdUstawienia).Select(m => new VatMap()
                    {
                        Category = 0,
                        Country = 0,
                        CountryISO = m.tax_Kraj,
                        NewVAT = m.tax_NewVatId,
                        VAT = m.tax_VatId,
                        IsCompany = m.tax_IsCompany,
                        Transakcja = m.tax_TypeTransaction,
                        IsNet = m.tax_IsNet ?? false,
                        NegativeVerified = m.tax_NegativeVerified
                    }).ToList();
                }
            }
            catch (Exception)
            {
                // A failed read returns an empty list, which callers cannot tell apart from having
                // no rows.
                taxmaps = new List<VatMap>();
            }
            return taxmaps;
        }
        /// <summary>
        /// Stores export errors that keep recurring, counting repeats, then prunes stale ones. Any
        /// exception is swallowed, and an empty list does nothing.
        /// </summary>
        public static void AddPernametError(List<permanent_error> errors)
        {
            try
            {
                if (errors.Count > 0)
                {
                    // Shop and type come from the first element, because GroupBy keeps
                    // first-occurrence order. They are used only for pruning.
                    var sklepId  = errors.GroupBy(m => m.pe_Sklep).Select(m => m.Key).FirstOrDefault();
                    var type     = errors.GroupBy(e => e.pe_Type).Select(m => m.Key).FirstOrDefault();
                    var delTime  = DateTime.Now.AddDays(-3);
                    List<permanent_error> listError = new List<permanent_error>();
                    List<permanent_error> newError  = new List<permanent_error>();
                    List<permanent_error> oldError = new List<permanent_error>();
                    using (var contextSklep = new emow2s(Form1.GetConnStr("WaproSklepDS", 10)))
                    {
                        foreach (var error in errors)
                        {
                            // The match key is shop, document and type. The lookup sees only
                            // stored rows, so two input entries with the same unstored key are
                            // both inserted.
                            var curError = contextSklep.permanent_errors.Where(m => 
                                                                        m.pe_Sklep == error.pe_Sklep && 
                                                                        m.pe_Document == error.pe_Document && 
                                                                        (int)m.pe_Type == (int)error.pe_Type).FirstOrDefault();

                            if (curError != null)
                            {
                                curError.pe_Date    = DateTime.Now;
                                // An error seen again gets the current date and its repeat count
                                // goes up by one, for example from 2 to 3.
                                curError.pe_Repeat += 1;
                                listError.Add(curError);
                            }
                            else
                            {
                                newError.Add(error);
                            }
                        }

                        if (newError.Count > 0)
                        {
                            contextSklep.BulkInsert(newError);
                        }

                        if (listError.Count > 0)
                        {
                            contextSklep.BulkUpdate(listError);
                        }

                        // Rows older than three days are deleted, but only for the first element's
                        // shop and type. Rows updated above now carry the current date, so they
                        // stay.
                        oldError = contextSklep.permanent_errors.Where(m =>
                            m.pe_Sklep == sklepId &&
                            m.pe_Type == type &&
                            m.pe_Date < delTime).ToList();

                        if (oldError.Count > 0) 
                        {
                            contextSklep.BulkDelete(oldError);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private static void ZmienRealizacja(long id)
        {
            try
            {
                using (var contextSklep = new emow2s(Form1.GetConnStr("WaproSklepDS", 10)))
                {
                    // Sets lz_Zrealizowano on every order row with that lz_IdSklepu in one update
                    // query, without loading the rows. Errors are swallowed.
                    contextSklep.zamowienia.Where(o => o.lz_IdSklepu == id).UpdateFromQuery(o => new zamowienia()
                    {
                        lz_Zrealizowano = true
                    });
                }
            }
            catch (Exception ex)
            {
            }
        }
        public static String getOrderID(WhatNumber input) 
        {
            string result = string.Empty;

            // The Allegro and AllegroPL_Rest services are identified by OrderNumber. Every other
            // service uses the numeric OrderId as text, so OrderId 1542 becomes "1542".
            switch (input.Webserwis) 
            {
                case "Allegro":
                case "AllegroPL_Rest":
                    result = input.OrderNumber;
                    break;
                default:
                    result = input.OrderId.ToString();
                    break;
            }

            return result;
        }
    }
}
