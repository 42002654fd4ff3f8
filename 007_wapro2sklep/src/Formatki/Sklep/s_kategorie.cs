/*
 * Shows a shop's category tree and copies those categories into a local database. On load, a
 * background worker fetches the category list through the export object, keeps it in lCategories
 * and builds a detached TreeNode hierarchy that the completion handler puts into the tree view.
 * The send button starts a second worker that walks the list ordered by level, records each
 * category in a mapping table through an entity context, and adds or changes it through the
 * kategoria helper inside one SQL transaction. The cancel, progress and closing handlers
 * coordinate the two workers through the przerwij and errMsg fields. uProdukty must be set before
 * the form loads.
 */
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.objekty.AB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using TextBox = System.Windows.Forms.TextBox;
using ToolTip = System.Windows.Forms.ToolTip;
using Category = ixraLio.Eksport.kategorie.Category;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_kategorie : RadForm
    {
        /// <summary>
        /// Error text shared between the worker threads and their completion handlers, where empty
        /// means no error. The loader sets it on an exception, and the export overwrites it with
        /// kategoria.ErrMsg.
        /// </summary>
        private string errMsg = string.Empty;
        /// <summary>
        /// Root node built off the UI thread by zaladuj. It stays null if fetching throws before
        /// the node is created, and then the completion handler leaves the tree as it is.
        /// </summary>
        private TreeNode nodkat;
        /// <summary>
        /// Set by the cancel button so the export completion handler shows the cancelled message.
        /// The export clears it after it commits or rolls back.
        /// </summary>
        private bool przerwij;

        /// <summary>
        /// Flat category list from the shop, read by both the tree builder and the export. Entries
        /// are linked by Rodzic to a parent Id, with 0 meaning top level.
        /// </summary>
        List<Category> lCategories = new List<Category>();
        
        /// <summary>
        /// Shop settings id. It is used as the kat_Sklep key in the mapping table and is mixed into
        /// each category's hash key.
        /// </summary>
        public int IdUstawienia;
        public int IdProgramu;
        public int FirmaId;
        /// <summary>
        /// Copied from uProdukty.MagProd on load. The export refuses to run while it is 0, and the
        /// bulk delete passes it to kategoria.
        /// </summary>
        private Int32 MagazynId;
        string typWebserwisu = string.Empty;

        // helper
        private EventLogHelper dop;
        /// <summary>
        /// Optional. When it is null, exceptions raised while exporting a category are swallowed
        /// without being logged.
        /// </summary>
        public EventLogHelper evLog
        {
            get { return this.dop; }
            set { this.dop = value; }
        }

        private Produkty doq;
        /// <summary>
        /// Must be assigned before the form loads, because Load reads MagProd from it with no null
        /// check.
        /// </summary>
        public Produkty uProdukty
        {
            get { return this.doq; }
            set { this.doq = value; }
        }

        private Webserwis dor;
        public Webserwis uWebserwis
        {
            get { return this.dor; }
            set { this.dor = value; }
        }

        private string dos;
        /// <summary>
        /// Connection string for the entity context that reads and writes the mapping tables during
        /// export.
        /// </summary>
        public string ConnStrEmo
        {
            get { return this.dos; }
            set { this.dos = value; }
        }

        private readonly string ConnStr;
        private readonly SqlConnection ConnEmo;

        public s_kategorie(string connStr, SqlConnection connEmo)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnEmo = connEmo;
        }

        /// <summary>
        /// Runs each time the form opens, so the category list is fetched again on every opening.
        /// </summary>
        private void s_kategorie_Load(object sender, EventArgs e)
        {
            this.MagazynId = this.uProdukty.MagProd;

            // Pressing F1 on the form opens the category topic in the compiled help file.
            var _help2 = new HelpProvider
            {
                HelpNamespace = @"pomoc.chm"
            };
            _help2.SetHelpNavigator(this, HelpNavigator.Topic);
            _help2.SetHelpKeyword(this, @"kategorie.htm");

            // The panel holding the tree and buttons stays hidden until the loader's completion
            // handler shows it, so no export or delete can start while the list is still loading.
            panel.Visible = false;

            tSPBar.Style = ProgressBarStyle.Continuous;
            tSSLabel.Text = "Pobieranie danych ...";

            bWload.RunWorkerAsync();
        }

        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            zaladuj();
        }

        /// <summary>
        /// Runs on the worker thread. It builds the tree as detached nodes rather than filling
        /// tVkat, because controls may only be touched on the UI thread; the completion handler
        /// attaches the result.
        /// </summary>
        private void zaladuj()
        {
            ixraLio.Eksport.kategorie export = new ixraLio.Eksport.kategorie(ConnStr, IdUstawienia, uWebserwis, uProdukty, ConnStr, null);
            try
            {                
                this.lCategories = export.PobierzXML();

                this.nodkat = new TreeNode(@"tLPkategorie");
                // Tag "0" matches the Rodzic value of top-level categories, so the recursion below
                // starts from this root.
                this.nodkat.Tag = @"0";

                this.rekurencja(0, this.nodkat);
            }
            catch (Exception ex)
            {
                // The error is only stored here; bWload_RunWorkerCompleted shows it in the status
                // label.
                this.errMsg = @"Błąd: " + ex.Message;
            }
            export = null;
        }

        /// <summary>
        /// Depth-first build: for each category whose Rodzic equals slave, it adds a child node
        /// tagged with the category Id and recurses into it. For example, {Id 1, Rodzic 0} and {Id
        /// 2, Rodzic 1} give root, then 1, then 2. Each level scans the whole list, and categories
        /// whose parent Id is missing from the list never appear.
        /// </summary>
        public void rekurencja(long slave, TreeNode node)
        {
            foreach (Category cat in this.lCategories.Where(x => x.Rodzic == slave))
            {
                TreeNode nodn = node.Nodes.Add(cat.Nazwa);
                nodn.Tag = cat.Id.ToString();
                this.rekurencja(cat.Id, nodn);
            }
        }

        /// <summary>
        /// Walks upward from slave and collects names child first. For example, starting at Id 2
        /// (Rodzic 1) with Id 1 (Rodzic 0), it adds name 2 and then name 1, and it stops when no
        /// category has Id 0. Exceptions are swallowed, which leaves the list partly filled.
        /// </summary>
        public void rekurencja2(int slave, ref ArrayList _nazwa)
        {
            try
            {
                foreach (Category cat in this.lCategories.Where(x => x.Id == slave))
                {
                    _nazwa.Add(cat.Nazwa);
                    this.rekurencja2(cat.Rodzic, ref _nazwa);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs on the UI thread, which makes it the place where the detached root built by the
        /// worker replaces any earlier tree.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.nodkat != null)
            {
                tVkat.Nodes.Clear();
                tVkat.Nodes.Add(this.nodkat);
            }

            panel.Visible = true;

            if (errMsg == string.Empty)
            {
                tSSLabel.Text = "";
            }
            else
            {
                tSSLabel.Text = errMsg;
            }
        }

        /// <summary>
        /// The flag is set first so the completion handler reports a cancellation. CancelAsync only
        /// requests a stop, and the worker checks for it at the start of each category.
        /// </summary>
        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            this.przerwij = true;
            this.bWexport.CancelAsync();
        }

        /// <summary>
        /// An empty list, from a failed load or a shop with no categories, shows an error instead
        /// of starting the worker. Maximum is the category count because progress reports carry a
        /// running count: with 5 categories, the fifth report sets Value to 5, which is Maximum.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            if (this.lCategories.Count > 0)
            {
                this.tSPBar.Minimum = 0;
                this.tSPBar.Maximum = lCategories.Count;

                this.tSSLabel.Text = "Zaczekaj trwa przesyłanie danych...";
                this.butPrzerwa.Enabled = true;
                this.butExport.Enabled = false;

                this.errMsg = string.Empty;
                this.bWexport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Nie udało się pobrać żadnych danych", "Przesyłanie danych", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            export((BackgroundWorker)sender);
        }

        /// <summary>
        /// All kategoria writes share transKategorie. The entity context tEnt uses its own
        /// connection string, so its mapping-table inserts and updates are outside that
        /// transaction.
        /// </summary>
        private void export(BackgroundWorker worker)
        {
            if (this.MagazynId == 0)
            {
                MessageBox.Show("Nie wybrałeś magazynu!", "Przesyłanie danych");
            }
            else
            {
                // The counter starts at 1 so that the first report, sent after the first category,
                // already moves the bar.
                var intCounter = 1;
                // Once this is false it stays false, because every later add or change is guarded
                // by it. The loop then only records mappings and reports progress, and the
                // transaction is rolled back at the end.
                bool tak = true;
                
                // otwieram połączenia wapro z rejestrem
                using (SqlConnection connWapro = new SqlConnection(ConnStr))
                {
                    if (connWapro != null && connWapro.State == ConnectionState.Closed)
                    {
                        connWapro.Open();
                    }

                    bool tytul = uProdukty.NowaKategoria;
                    string opis = uProdukty.OstatniaKategoria;

                    SqlTransaction transKategorie = connWapro.BeginTransaction();
                    kategoria kategoria = new kategoria(connWapro, transKategorie);
                    kategoria.Conn = connWapro;
                    kategoria.Trans = transKategorie;

                    using (emow2s tEnt = new emow2s(ConnStrEmo))
                    {
                        // Sorting by level processes parents before their children, so the Path a
                        // parent receives from Dodaj is already set when a child reads it for
                        // Kat_KodTree.
                        foreach (Category itm in this.lCategories.OrderBy(x => x.Poziom))
                        {
                            try
                            {
                                kategorie dcKat = new kategorie();

                                // Checked once per category, so a cancellation takes effect
                                // between categories.
                                if (worker.CancellationPending)
                                {
                                    return;
                                }

                                // sprawdzam czy istnieje w systemie emo - tabela przejściowa
                                dcKat = tEnt.kategorie.Where(k => k.kat_Sklep == IdUstawienia
                                                            && k.kat_SklepId == itm.Id).FirstOrDefault();

                                // The mapping row is keyed by shop settings id and shop category
                                // id. A new category is inserted; an existing one gets its name
                                // refreshed and is marked as existing.
                                if (dcKat == null)
                                {
                                    dcKat = new kategorie
                                    {
                                        kat_Istnieje = true,
                                        kat_SklepId = itm.Id,
                                        kat_Nazwa = itm.Nazwa,
                                        kat_Sklep = IdUstawienia,
                                        kat_Rodzic = itm.Rodzic
                                    };

                                    tEnt.SingleInsert(dcKat);
                                }
                                else
                                {
                                    dcKat.kat_Nazwa = itm.Nazwa;
                                    dcKat.kat_Istnieje = true;
                                    tEnt.SingleUpdate(dcKat);
                                }

                                kategoria.Kat_FirmaId = FirmaId;
                                kategoria.Kat_MagId = MagazynId;
                                ArrayList nazwa = new ArrayList();
                                this.rekurencja2(itm.Rodzic, ref nazwa);

                                    string kategorie_nazwa = string.Empty;

                                    kategorie_nazwa += itm.Nazwa;
                                    kategoria.Nazwa = kategorie_nazwa;
       
                                kategoria.Kat_Poziom = itm.Poziom;

                                // Key built from settings id, lower-cased name and category Id.
                                // For example, 3, "Buty" and 12 hash the string "3buty12", so a
                                // change only in letter case keeps the same key.
                                string katMD5 = plik.HashString(IdUstawienia + kategoria.Nazwa.ToLower() + itm.Id);

                                // SingleOrDefault throws when more than one row matches either
                                // condition. The catch below then logs the error and skips this
                                // category.
                                var dcCechy = tEnt.kategorie_cechy.Where(x => x.kc_Kategoria == dcKat.kat_Id
                                    || x.kc_SK == katMD5).SingleOrDefault();

                                if (dcCechy != null)
                                {
                                    kategoria.Kat_Wapro = dcCechy.kc_Wapro.Value;
                                }
                                else
                                {
                                    kategoria.Kat_Wapro = 0;
                                }

                                // The result chooses between adding the category and changing it.
                                bool istnieje = kategoria.Sprawdz();

                                bool _odpuszczam = false;
                                int i = 1;

                                // The first error reported while checking an existing category
                                // turns tak off and keeps that message, which stops all later adds
                                // and changes.
                                if (tak && istnieje && kategoria.ErrMsg != string.Empty)
                                {
                                    tak = false;
                                    this.errMsg = kategoria.ErrMsg;
                                }

                                // A new category takes its parent's Path as tree code. A top-level
                                // category, or one whose parent is not in the list, gets an empty
                                // code.
                                if (!istnieje && tak && i == 1)
                                {
                                    Category parentItem = lCategories.Where(x => x.Id == itm.Rodzic).FirstOrDefault();

                                    if (parentItem != null)
                                    {
                                        kategoria.Kat_KodTree = parentItem.Path;
                                    }
                                    else
                                    {
                                        kategoria.Kat_KodTree = string.Empty;
                                    }

                                    tak = kategoria.Dodaj();
                                    // Stored on the item so that children, which come later in the
                                    // level order, can read it as their parent's Path.
                                    itm.Path = kategoria.Kat_KodTree;

                                    // Overwritten on every add, so it holds the message from the
                                    // last add.
                                    errMsg = kategoria.ErrMsg;

                                    if (tak)
                                    {
                                        // The link between the mapping row and the created record
                                        // is inserted only when neither the pair nor the hash key
                                        // is already present.
                                        kategorie_cechy kat_cecha = tEnt.kategorie_cechy
                                        .Where(x => x.kc_Kategoria == dcKat.kat_Id
                                            && x.kc_Cecha == kategoria.Kat_LastId
                                            || x.kc_SK == katMD5).SingleOrDefault();

                                        if (kat_cecha == null)
                                        {
                                            kat_cecha = new kategorie_cechy()
                                            {
                                                kc_Cecha = kategoria.Kat_LastId,
                                                kc_Kategoria = dcKat.kat_Id,
                                                kc_Nazwa = kategoria.Nazwa,
                                                kc_SK = katMD5,
                                                kc_Wapro = kategoria.Kat_LastId
                                            };

                                            tEnt.SingleInsert(kat_cecha);
                                        }
                                    }
                                }
                                else if (istnieje && tak && i == 1)
                                {
                                    // The result of Zmien is not assigned to tak, so it never
                                    // stops the run or forces a rollback.
                                    kategoria.Zmien();
                                }
                                else if (!_odpuszczam && i > 1 && tak)
                                {
                                    tak = kategoria.Dodaj2(i);
                                }
                                else if (_odpuszczam && i > 1 && tak)
                                {
                                    tak = kategoria.Zmien2(i);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure in one category is logged and the loop goes on. tak is
                                // not changed, so the other categories can still be committed.
                                if(evLog != null)
                                {
                                    evLog.WriteEntry(string.Format("Eksport - Export kategorii - {0} - {1}", itm.Nazwa, ex.Message), EventLogEntryType.Error);
                                }
                            }
                            // Reported even when the category failed, so the bar still reaches
                            // Maximum.
                            worker.ReportProgress(intCounter);
                            intCounter++;
                        }
                    }

                    if (tak)
                    {
                        transKategorie.Commit();
                    }
                    else
                    {
                        transKategorie.Rollback();
                    }

                    this.przerwij = false;
                }

            }
        }

        /// <summary>
        /// Checked in order: a cancellation first, then an exception thrown out of DoWork, then an
        /// error message recorded during the run.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.przerwij)
            {
                this.tSSLabel.Text = "Przerwano!";
                this.tSPBar.Value = 0;
            }
            else if (e.Error != null)
            {
                MessageBox.Show(this, "Nie udało się wys\u0142ać danych!" + System.Environment.NewLine + e.Error.Message, "Bład!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tSSLabel.Text = "";
            }
            else if (this.errMsg != string.Empty)
            {
                // errMsg is cleared when an export starts, so only this run's error appears here.
                MessageBox.Show(this, "Nie udało się wys\u0142ać danych!" + System.Environment.NewLine + this.errMsg, "Bład!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tSSLabel.Text = "";
            }
            else
            {
                this.tSSLabel.Text = "Koniec przesyłania danych.";
            }

            this.butExport.Enabled = true;
            this.butPrzerwa.Enabled = false;
        }

        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the running category count, not a percent, which matches
            // Maximum being set to the list size.
            this.tSPBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Closing is blocked while either worker runs, since their completion handlers update this
        /// form's controls.
        /// </summary>
        private void s_kategorie_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bWexport.IsBusy || this.bWload.IsBusy)
            {
                MessageBox.Show(this, "Trwa przesyłanie danych!", "Wapro 2 Sklep", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread. One transaction is committed only if UsunMasowo
        /// returns true, and the mapping tables used by the export are not touched.
        /// </summary>
        private void butUsun_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy chcesz usunac WSZYSTKIE kategorie z Optima?", "Usuwanie danych", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using (SqlConnection SqlConnIBOX = new SqlConnection(ConnStr))
                {
                    SqlConnIBOX.Open();
                    if (SqlConnIBOX.State == ConnectionState.Open)
                    {
                        using (SqlTransaction SqlTrans = SqlConnIBOX.BeginTransaction())
                        {
                            kategoria kategoria = new kategoria(SqlConnIBOX, SqlTrans);
                            kategoria.Kat_MagId = MagazynId;
                            if (kategoria.UsunMasowo())
                            {
                                SqlTrans.Commit();
                                this.tSSLabel.Text = "Usunięto kategorie";
                            }
                            else
                            {
                                SqlTrans.Rollback();
                                this.tSSLabel.Text = "Błąd podczas usuwania kategorii";
                            }
                        }
                        SqlConnIBOX.Close();
                    }
                }
            }
            else
            {
                // Choosing No only clears the status label.
                this.tSSLabel.Text = "";
            }
        }
    }
}
