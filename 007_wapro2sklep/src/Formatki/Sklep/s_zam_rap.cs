/*
 * Shows one of four report lists in a read-only grid, chosen from whichever list property the
 * caller set before the form loads. On Load, the first non-null list among xReport, xReportInvoice
 * and xReportReceipt is bound, with xOrders as the fallback, and columns specific to that row type
 * are hidden. The grid's columns are then fitted to their contents and the window's maximum width
 * is tied to the visible columns. Grid copying is replaced so that only the current cell's text
 * reaches the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

using bralaVik.web;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam_rap : RadForm
    {
        private List<bralaVik.web.ReportViewModel> _xOrders;
        private List<sklep_invoice.Raport> _xReport;
        private List<sklep_receipt.RaportReceipt> _xReportReceipt;
        private List<wapro2sklep.Formatki.Wapro.w_faktury.ReportInvoice> _xReportInvoice;
        public List<bralaVik.web.ReportViewModel> xOrders { get { return _xOrders; } set { _xOrders = value; } }
        public List<sklep_invoice.Raport> xReport { get { return _xReport; } set { _xReport = value; } }
        public List<sklep_receipt.RaportReceipt> xReportReceipt { get { return _xReportReceipt; } set { _xReportReceipt = value; } }
        public List<wapro2sklep.Formatki.Wapro.w_faktury.ReportInvoice> xReportInvoice { get { return _xReportInvoice; } set { _xReportInvoice = value; } }
        public s_zam_rap()
        {
            InitializeComponent();
        }
        private void s_zam_rap_Load(object sender, EventArgs e)
        {
            try
            {
                // The order of these checks sets the priority: if several lists are set, only the
                // first non-null one is displayed.
                if (xReport != null)
                {
                    dGVrap.DataSource = xReport;
                    // A column name the bound type does not have ends in an exception, which the
                    // catch below reports in a message box.
                    this.dGVrap.Columns[@"Id"].IsVisible = false;
                    this.dGVrap.Columns[@"Document"].IsVisible = false;
                    this.dGVrap.Columns[@"Message"].IsVisible = false;
                    this.dGVrap.Columns[@"Detail"].AllowResize = true;
                }
                else if (xReportInvoice != null)
                {
                    dGVrap.DataSource = xReportInvoice;
                    this.dGVrap.Columns[@"Zaplacono"].AllowResize = true;
                }
                else if (xReportReceipt != null)
                {
                    dGVrap.DataSource = xReportReceipt;
                    this.dGVrap.Columns[@"Id"].IsVisible = false;
                    this.dGVrap.Columns[@"Base64"].IsVisible = false;
                    this.dGVrap.Columns[@"Allegro_receiptUuid"].IsVisible = false;
                    this.dGVrap.Columns[@"TresciPola"].AllowResize = true;
                }
                else
                {
                    // This branch runs whenever the three other lists are null, even if xOrders is
                    // null too.
                    dGVrap.DataSource = xOrders;
                    this.dGVrap.Columns[@"Document"].IsVisible = false;
                    this.dGVrap.Columns[@"Message"].IsVisible = false;
                    this.dGVrap.Columns[@"History"].IsVisible = false;
                    this.dGVrap.Columns[@"Detail"].IsVisible = false;
                    this.dGVrap.Columns[@"Detail"].AllowResize = true;
                }
                // Widths must be fitted here, before SetWindowSize sums them.
                dGVrap.MasterTemplate.BestFitColumns(BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedCells);
                SetWindowSize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Wystąpił błąd: " + ex.Message, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void SetWindowSize()
        {
            // Adds a 20-pixel margin to the visible column widths; for example, visible columns of
            // 300 and 500 cap the form at 820 wide and 621 high.
            int _totalWidth = 20;
            foreach (GridViewDataColumn _col in dGVrap.Columns)
                if (_col.IsVisible)
                    _totalWidth += _col.Width;
            this.MaximumSize = new Size(_totalWidth, 621);
            dGVrap.MasterTemplate.BestFitColumns(BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedCells);
        }

        private void dGVrap_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // Cancels the grid's own copy; nothing is copied when there is no current cell or its
            // value is null.
            e.Cancel = true;
            if (dGVrap.CurrentCell?.Value != null)
                System.Windows.Forms.Clipboard.SetText(dGVrap.CurrentCell.Value.ToString());
        }
    }
}
