/*
 * A Telerik WinForms window that loads documents and exports the ones flagged for export, with
 * each phase run on its own BackgroundWorker. Opening the form starts bWload, which hands itself
 * to Zaladuj and so to zaladujFaktury. The export button sizes the progress bar to the flagged
 * documents and starts bWexport, while the abort button sets przerwij and requests cancellation of
 * that worker. The constructor must run first, since it stores the connection strings and option
 * flags that the work reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using System.Data.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using ixraLio;
using System.Data;
using Telerik.WinControls.Data;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_faktury : RadForm
    {
        private bool bub;
        public int IdFirma;
        public int IdProgramu;
        public bool wTle;
        public int MetodaAktualizacji = 1;
        List<ReportInvoice> report = new List<ReportInvoice>();
        List<KosztyDostawy> lKosztyDostawy = new List<KosztyDostawy>();
        List<AdresDostawy> lAdresyDostawy = new List<AdresDostawy>();
        List<documents_export> lDocExport = new List<documents_export>();
        List<MapStatus> lStatusMap = new List<MapStatus>();

        public bool EnableModuleInvoice
        {
            get {return bub;}
            set { bub = value; }
        }

        string errMsg = string.Empty;
        /// <summary>
        /// Set to true by butPrzerwa_Click together with bWexport.CancelAsync, and no code here
        /// resets it to false.
        /// </summary>
        bool przerwij;
        string raportPath = string.Empty;
        string typSklepu = string.Empty;
        public int IdUstawienia;
        public string Webserwis = string.Empty;
        private bool ukryj;
        private bool tmp;
        private string dokumentyDoUsuniecia = string.Empty;

        private bralaVik.Helpers.New.EventLogHelper buc;
        private bralaVik.Rejestry.Helpers.SMTP bud;
        private bralaVik.Rejestry.Helpers.Produkty bue;
        private bralaVik.Rejestry.Helpers.Webserwis buf;
        private bralaVik.Rejestry.Helpers.SMS bug;
        private bralaVik.Rejestry.Helpers.FTP buh;

        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get { return buc; }
            set { buc = value; }
        }

        public bralaVik.Rejestry.Helpers.SMTP uSMTP
        {
            get { return bud; }
            set { bud = value; }
        }

        public bralaVik.Rejestry.Helpers.Produkty uProdukty
        {
            get { return bue; }
            set { bue = value; }
        }
        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis
        {
            get { return buf; }
            set { buf = value; }
        }

        public bralaVik.Rejestry.Helpers.SMS uSMS
        {
            get { return bug; }
            set { bug = value; }
        }
        public bralaVik.Rejestry.Helpers.FTP uFTP
        {
            get { return buh; }
            set { buh = value; }
        }

        private string bui;
        private string buj;

        private string ConnStr
        {
            get { return bui; }
            set { bui = value; }
        }

        private string ConnStrEmo
        {
            get { return buj; }
            set { buj = value; }
        }

        bool SendOnlyInvoice;
        bool SendOnlyEmail;
        bool WylaczRaportDokumentowFaktur;
        int InvoicesFromBefore;
        bool SendOnlyReceipt;
        bool SendOnlyReceiptEmail;
        bool NotSent;

        #region Constructors
        /// <summary>
        /// InitializeComponent runs first so the controls and workers exist before any handler can
        /// fire. IdProgramu is looked up once from Form1.GetConnStr(10), and the other arguments
        /// are only stored.
        /// </summary>
        public w_faktury(string connStr, string connStrEmo, bool wylaczRaportDokumentowFaktur, bool sendOnlyInvoice, bool sendOnlyEmail, int invoicesFromBefore, bool sendOnlyReceipt, bool sendOnlyReceiptEmail, bool notSent)
        {
            InitializeComponent();
            IdProgramu = lormeVan.Get.Fabryka.GetProgram(Form1.GetConnStr(10));
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
            NotSent = notSent;
            SendOnlyEmail = sendOnlyEmail;
            SendOnlyInvoice = sendOnlyInvoice;
            WylaczRaportDokumentowFaktur = wylaczRaportDokumentowFaktur;
            InvoicesFromBefore = invoicesFromBefore;
            SendOnlyReceipt = sendOnlyReceipt;
            SendOnlyReceiptEmail = sendOnlyReceiptEmail;
        }
        #endregion
        /// <summary>
        /// Public and filled during loading; butExport_Click counts only entries whose
        /// exportStatusBool is true.
        /// </summary>
        public List<Documents> lDocuments = new List<Documents>();
        List<Seller> lSellers = new List<Seller>();

        private void s_faktury_Load(object sender, EventArgs e)
        {
            // Marquee style is used because the loading step reports no known total.
            tSPBar.Style = ProgressBarStyle.Marquee;
            // RunWorkerAsync throws InvalidOperationException if bWload is already busy.
            bWload.RunWorkerAsync();
            tSSLabel.Text = "status - Ładowanie danych...";
        }
        private void butExport_Click(object sender, EventArgs e)
        {
            tSPBar.Minimum = 0;
            // The bar's range equals the flagged document count; for example, 3 flagged out of 5
            // gives Maximum 3, and 0 flagged gives Minimum and Maximum both 0.
            tSPBar.Maximum = lDocuments.Where(p => p.exportStatusBool).Count();
            tSSLabel.Text = "status -  rozpoczynam eksport";
            butPrzerwa.Enabled = true;
            // Disabling the button prevents a second RunWorkerAsync on a busy bWexport, which
            // would throw InvalidOperationException.
            butExport.Enabled = false;
            bWexport.RunWorkerAsync();
        }
        
        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            przerwij = true;
            // CancelAsync only sets CancellationPending, and it throws InvalidOperationException
            // unless WorkerSupportsCancellation is enabled; the work stops only where the DoWork
            // code checks that flag.
            bWexport.CancelAsync();
        }

        public void Zaladuj(object sender) {
                // The cast throws InvalidCastException for a sender that is not a
                // BackgroundWorker, while a null sender passes through as null.
                zaladujFaktury((BackgroundWorker) sender);
        }

        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread, with bWload itself passed on as the sender.
            Zaladuj(sender);
        }

    }
}
