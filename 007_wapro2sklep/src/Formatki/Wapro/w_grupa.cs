/*
 * Keeps a local table of shop categories in step with the shop, shows them as a tree, and maps
 * them to ERP groups or assortment categories. Callers set IdUstawienia, MagazynId, FirmaId,
 * czyKatAsortyment and the helper objects before showing the form, because Load reads them. On
 * Load, bWLoad runs zaladuj and then ZaladujKatWapro off the UI thread; these fill only the fields
 * lCategories, nodkat and lGrupa, and the completion handler binds them to the tree and drop-down.
 * Clicking a node loads its mappings into dGVmapa through lMapa, where the user can add or delete
 * them. Export sends unmapped ERP entries to the shop through bWeksport, then runs bWLoad again to
 * refresh everything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixraLio.Eksport;
using Telerik.WinControls.UI;
using System.Configuration;
using System.Diagnostics;
using Telerik.WinControls.Data;

using bralaVik.Helpers.New;
using Z.EntityFramework.Extensions;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Windows.Forms.Integration;
using Telerik.WinControls.UI.Data;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_grupa : RadForm
    {
        /// <summary>
        /// Selects the mode: true uses assortment categories (cbAsort and the "...Asortyment" SQL
        /// keys), false uses product groups (cbGrupa and the group SQL keys).
        /// </summary>
        bool _czyKatAsortyment;
        /// <summary>
        /// Shop categories from the last zaladuj call; the tree, the path helpers and w_mapowanie
        /// all read this list.
        /// </summary>
        private List<ixraLio.Eksport.kategorie.Category> lCategories = new List<ixraLio.Eksport.kategorie.Category>();
        /// <summary>
        /// ERP entries loaded by ZaladujKatWapro; index 0 is always the "&lt;brak&gt;" placeholder
        /// with ID -1, which export skips because it only handles IDs above 0.
        /// </summary>
        public List<KategorieERP> lGrupa = new List<KategorieERP>();
        /// <summary>
        /// Mapping rows for the shop category last clicked in the tree, as returned by
        /// ZaladujMapowanie.
        /// </summary>
        private List<CategoryMap> lMapa = new List<CategoryMap>();
        /// <summary>
        /// Cleared when an export starts; after export, a non-empty value shows an error instead of
        /// reloading the data.
        /// </summary>
        string errMsg = string.Empty;

        /// <summary>
        /// Root of the category tree; built detached on the worker thread and attached to tVkat
        /// only in bWLoad_RunWorkerCompleted on the UI thread.
        /// </summary>
        RadTreeNode nodkat;      
        string typWebserwisu = string.Empty;
        /// <summary>
        /// Settings id that scopes every local table query (kat_Sklep); a value below 1 disables
        /// the form on Load.
        /// </summary>
        public int IdUstawienia;
        /// <summary>
        /// Warehouse id formatted into the ERP category SQL templates.
        /// </summary>
        public int MagazynId;
        /// <summary>
        /// Company id formatted as {0} into the group SQL template.
        /// </summary>
        public int FirmaId;
        string Magazyn = string.Empty;

        /// <summary>
        /// Connection for the ERP SQL templates (categories and mapping lists).
        /// </summary>
        private readonly string ConnStr;
        /// <summary>
        /// Connection for the local kategorie and kategorie_mapa tables written by this form.
        /// </summary>
        private readonly string ConnStrCalbetro;
        /// <summary>
        /// Colour restored on tree nodes when the search text changes.
        /// </summary>
        private System.Drawing.Color originalNodeColor;

        // obiekty
        bralaVik.Helpers.New.EventLogHelper _evLog;
        bralaVik.Rejestry.Helpers.Produkty _uProdukty;
        bralaVik.Rejestry.Helpers.Webserwis _uWebserwis;

        // properties
        public bool czyKatAsortyment
        {
            get => _czyKatAsortyment;
            set => _czyKatAsortyment = value;
        }

        /// <summary>
        /// May be null; each log write in this class checks for null before writing.
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get => _evLog;
            set => _evLog = value;
        }

        public bralaVik.Rejestry.Helpers.Produkty uProdukty
        {
            get => _uProdukty;
            set => _uProdukty = value;
        }

        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis
        {
            get => _uWebserwis;
            set => _uWebserwis = value;
        }
        /// <summary>
        /// Stores both connection strings; nothing loads until the Load event.
        /// </summary>
        public w_grupa(string connStr, string connStrCalbetro)
        {
            InitializeComponent();
            ConnStr = connStr;
            ConnStrCalbetro = connStrCalbetro;
        }

        /// <summary>
        /// Row shape for the configured ERP SQL; its property names must match the query's column
        /// names. In export, an entry's parent is the entry whose KOD_TREE equals this entry's
        /// Rodzic.
        /// </summary>
        public class KategorieERP
        {
            public int ID { get; set; }
            public string KOD_TREE { get; set; }
            public string Nazwa { get; set; }
            public int? POZIOM { get; set; }
            public string Rodzic { get; set; }
        }

        /// <summary>
        /// Row shape for the mapping SQL; the grid columns bind to Id, Nazwa, Path, GroupId and
        /// GroupName.
        /// </summary>
        public class CategoryMap
        {
            public int Id { get; set; }
            public int? ShopId { get; set; }
            public string Nazwa { get; set; }
            public string Path { get; set; }
            public int GroupId { get; set; }
            public int GroupId2 { get; set; }
            public int FeatureId { get; set; }
            public string GroupName { get; set; }
            public string FeatureName { get; set; }

            /// <summary>
            /// Starts Path as an empty string, so a new instance never has a null Path.
            /// </summary>
            public CategoryMap()
            {
                Path = string.Empty;
            }
        }
        /// <summary>
        /// Attaches the help file topic, then either blocks the form or starts the background load
        /// under the spinner.
        /// </summary>
        private void w_grupa_Load(object sender, EventArgs e)
        {
            HelpProvider hp = new HelpProvider();
            hp.HelpNamespace = "docs/html/index.html";
            hp.SetHelpNavigator(this, HelpNavigator.Topic);
            hp.SetHelpKeyword(this, "endp2masiw/settings/na-liscie-produktowe-tak-lub-nie");

            // With no settings id, the whole layout is disabled, so no button or tree handler can
            // run.
            if (IdUstawienia < 1)
            {
                MessageBox.Show(this, "Brak ustawień.", "calbetro © Sp. z o.o.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tableLayoutPanel1.Enabled = false;
            }
            else
            {
                radWaitingBar1.Text = "Pobieram dane z ERP i serwisu...";
                // Binding the spinner to the panel overlays it on the form content while the load
                // runs; bWLoad_RunWorkerCompleted stops it.
                radWaitingBar1.AssociatedControl = this.panel;
                radWaitingBar1.StartWaiting();
                bWLoad.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Rebuilds lGrupa from one of two SQL templates in app settings. For assortment, MagazynId
        /// fills {0}; for groups, FirmaId fills {0} and MagazynId fills {1}. For example, FirmaId 3
        /// and MagazynId 7 turn "...{0}...{1}" into "...3...7". On any failure the error is logged
        /// and lGrupa keeps only the placeholder.
        /// </summary>
        public void ZaladujKatWapro()
        {
            lGrupa = new List<KategorieERP>();
            // The placeholder lets the drop-downs and the picker represent "no selection" as -1.
            lGrupa.Add(new KategorieERP() { ID = -1, Nazwa = "<brak>" });

            try
            {
                string sql = string.Empty;
                if (czyKatAsortyment)
                {
                    // If the key is missing, the indexer returns null and ToString throws; the
                    // catch below logs it.
                    sql = string.Format(ConfigurationManager.AppSettings["SqlKategoriaAsortymentERP"].ToString(), MagazynId);
                }
                else
                {
                    sql = string.Format(ConfigurationManager.AppSettings["SqlKategoriaGrupa"].ToString(), FirmaId, MagazynId);
                }

                using (var db = new wapro2sklep.model.emow2s(ConnStr))
                {
                    // ToList runs the whole query first, so AddRange adds either every row or
                    // none.
                    List<KategorieERP> _lk = db.Database.SqlQuery<KategorieERP>(sql).ToList();
                    lGrupa.AddRange(_lk);
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("[ZaladujKatWapro] " + ex.Message, EventLogEntryType.Error);
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread; zaladuj must come first, because the completion handler
        /// uses both nodkat and lGrupa.
        /// </summary>
        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            zaladuj();
            ZaladujKatWapro();
        }

        /// <summary>
        /// Fetches shop categories through kategorie.PobierzXML and upserts them into the local
        /// kategorie table, keyed on shop id plus settings id. It then deletes local rows whose
        /// shop id is no longer in the fetch and builds the detached tree from lCategories.
        /// </summary>
        public void zaladuj()
        {
            try
            {
                kategorie xKat = new kategorie("wapro2sklep", IdUstawienia, _uWebserwis, _uProdukty, ConnStr);
                lCategories = xKat.PobierzXML();

                using (var db = new wapro2sklep.model.emow2s(ConnStrCalbetro))
                {
                    // One timestamp is shared by every row touched in this pass.
                    DateTime dt = DateTime.Now;

                    foreach (var cat in lCategories)
                    {
                        // szukam na sklepie
                        var dr = db.kategorie.Where(x => x.kat_SklepId == cat.Id && x.kat_Sklep == IdUstawienia).FirstOrDefault();
                        // A new shop category becomes a local row marked as existing, keeping its
                        // shop parent id.
                        if (dr == null)
                        {
                            dr = new model.kategorie();
                            dr.kat_Istnieje = true;
                            dr.kat_Updated = dt;
                            dr.kat_Nazwa = cat.Nazwa;
                            dr.kat_Sklep = IdUstawienia;
                            dr.kat_SklepId = cat.Id;
                            dr.kat_Rodzic = cat.Rodzic;

                            db.SingleInsert(dr);

                        }
                        else
                        {
                            // For a known category only the name and timestamp change; kat_Rodzic
                            // keeps its stored value.
                            dr.kat_Nazwa = cat.Nazwa;
                            dr.kat_Updated = dt;

                            db.SingleUpdate(dr);
                        }
                    }

                    // usuwam z bazy kategorie, których nie ma już na sklepie
                    List<model.kategorie> lSklepCat = db.kategorie.Where(x => x.kat_Sklep == IdUstawienia).ToList();
                    // Collects local rows that are missing from the fetch. For example, fetched
                    // ids {5, 7} against local rows {5, 7, 9} delete row 9. An empty fetch marks
                    // every row for this setting.
                    List<model.kategorie> lDel = new List<model.kategorie>();

                    foreach (var dr in lSklepCat)
                    {
                        var cat = lCategories.Where(x => x.Id == dr.kat_SklepId).FirstOrDefault();
                        if (cat == null)
                        {
                            lDel.Add(dr);
                        }
                    }

                    db.BulkDelete(lDel);
                }

                // drzewo
                nodkat = new RadTreeNode();
                // The root's empty Tag parses to 0 when clicked, so ZaladujMapowanie gets 0 for
                // it.
                nodkat.Text = "kategorie";
                nodkat.Name = "kategorie";
                nodkat.Tag = "";

                // Top-level shop categories are those with Rodzic 0.
                rekurencja(0, nodkat);
            }
            catch (Exception ex)
            {
                // On failure nodkat keeps its previous value, which is null on the first load, and
                // the completion handler then shows an empty tree.
                evLog?.WriteEntry("Kategorie: " + ex.Message, EventType.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread: replaces the tree, shows only the drop-down for the current mode,
        /// binds lGrupa to it and stops the spinner.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.tVkat.Nodes.Clear();
            // drzewo
            if (nodkat != null)
                this.tVkat.Nodes.Add(nodkat);

            if (czyKatAsortyment)
            {
                labAsort.Visible = true;
                cbAsort.Visible = true;
                lbGrupa.Visible = false;
                cbGrupa.Visible = false;
                
                cbAsort.DataSource = lGrupa;
                cbAsort.DisplayMember = "Nazwa";
                cbAsort.ValueMember = "ID";
            }
            else
            {
                lbGrupa.Visible = true;
                cbGrupa.Visible = true;
                labAsort.Visible = false;
                cbAsort.Visible = false;
                
                cbGrupa.DataSource = lGrupa;
                cbGrupa.DisplayMember = "Nazwa";
                cbGrupa.ValueMember = "ID";
                // Selects the "<brak>" placeholder, so butDodaj rejects the mapping until a real
                // group is picked.
                cbGrupa.SelectedValue = -1;
            }

            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Depth-first build: each category whose Rodzic equals slave becomes a child, ordered by
        /// Kolejnosc, with Name "node_{Id}" and the id in Tag. For example, A(Id 1, Rodzic 0) and
        /// B(Id 2, Rodzic 1) give root, then A, then B. Parent links must form a tree, because
        /// nothing tracks visited ids.
        /// </summary>
        public void rekurencja(long slave, RadTreeNode node)
        {
            foreach (var dr in lCategories.Where(a => a.Rodzic == slave).ToList().OrderBy(a => a.Kolejnosc))
            {
                var nod = new RadTreeNode();
                nod.Name = string.Format("node_{0}", dr.Id);
                nod.Text = dr.Nazwa;
                nod.Tag = dr.Id.ToString();
                // Children are attached before the node is added, so each subtree is complete when
                // it joins its parent.
                rekurencja(dr.Id, nod);

                node.Nodes.Add(nod);
            }
        }

        /// <summary>
        /// Walks upward from category slave, adding names from child to root; each step requires
        /// Poziom to drop by one. For example, C(Poziom 3, Rodzic 4), then B(Id 4, Poziom 2, Rodzic
        /// 1), then A(Id 1, Poziom 1) gives C, B, A.
        /// </summary>
        public void rekurencja2(int slave, ref ArrayList _nazwa, int poziom)
        {
            foreach (ixraLio.Eksport.kategorie.Category dr in lCategories.Where(a => ((a.Id == slave) && (a.Poziom == poziom))).ToList().OrderBy(a => a.Kolejnosc))
            {
                _nazwa.Add(dr.Nazwa.ToString());
                rekurencja2(dr.Rodzic, ref _nazwa, poziom - 1);
            }
        }

        /// <summary>
        /// Puts the clicked node's id and full path in the read-only boxes, then loads and shows
        /// that category's mappings.
        /// </summary>
        private void tVkat_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            this.txKatId.Text = e.Node.Tag.ToString();
            // FullPath begins with the root text "kategorie".
            this.txtKat.Text = e.Node.FullPath;

            string katId = e.Node.Tag.ToString();
            int iKatId = 0;

            // A non-numeric Tag, such as the root's empty one, leaves iKatId at 0.
            int.TryParse(katId, out iKatId);
            ZaladujMapowanie(iKatId);
            this.dGVmapa.DataSource = lMapa;
        }

        /// <summary>
        /// Builds a backslash path from the root down to idCategory. For example, 1 "Clothes"
        /// (Rodzic 0) and 2 "Shoes" (Rodzic 1) give "Clothes\Shoes" for id 2. An unknown id or any
        /// exception gives an empty string.
        /// </summary>
        public static string GetCategoryPath(int idCategory, List<ixraLio.Eksport.kategorie.Category> xKat)
        {
            try
            {

                string path = string.Empty;
                ixraLio.Eksport.kategorie.Category cat = xKat.Where(x => x.Id == idCategory).FirstOrDefault();

                if (cat != null)
                {
                    string prawek = RecursionCatPath(cat.Rodzic, xKat);
                    if (!string.IsNullOrWhiteSpace(prawek))
                        path = string.Format(@"{0}\{1}", prawek, cat.Nazwa);
                    else
                        path = cat.Nazwa;
                }

                return path;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the path of parentId and its ancestors; recursion ends at an id that is missing
        /// or not positive, so Rodzic 0 ends the walk.
        /// </summary>
        public static string RecursionCatPath(int? parentId, List<ixraLio.Eksport.kategorie.Category> categoriesXML)
        {
            string path = string.Empty;
            try
            {
                ixraLio.Eksport.kategorie.Category cat = categoriesXML.Where(x => x.Id == parentId).FirstOrDefault();
                if (cat != null && cat.Id > 0)
                {
                    string prawek = RecursionCatPath(cat.Rodzic, categoriesXML);
                    if (!string.IsNullOrWhiteSpace(prawek))
                        path = string.Format(@"{0}\{1}", prawek, cat.Nazwa);
                    else
                        path = cat.Nazwa;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return path;
        }

        /// <summary>
        /// Picks the mapping SQL key for the mode, fills {0} with IdUstawienia and {1} with the
        /// shop category id, and binds the result to the grid. On error it logs, and lMapa keeps
        /// its previous rows.
        /// </summary>
        private void ZaladujMapowanie(long ShopCategoryId)
        {
            try
            {
                string sql = string.Empty;
                using (var db = new wapro2sklep.model.emow2s(ConnStr))
                {
                    if (czyKatAsortyment)
                    {
                        sql = string.Format(ConfigurationManager.AppSettings["SqlKategoriaMapowanieAsortyment"].ToString(), IdUstawienia.ToString(), ShopCategoryId);
                    }
                    else
                    {
                        sql = string.Format(ConfigurationManager.AppSettings["SqlKategoriaMapowanie"].ToString(), IdUstawienia.ToString(), ShopCategoryId);
                    }

                    lMapa = db.Database.SqlQuery<CategoryMap>(sql).ToList();
                    // The grid gets a copy, so the grid and lMapa are separate list instances.
                    dGVmapa.DataSource = lMapa.ToList();
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("ZaladujMapowanie: " + ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Adds a mapping between the shop category in txKatId and the ERP entry chosen in the
        /// visible drop-down. The stored key is the local kategorie.kat_Id, not the shop id. An
        /// existing identical pair is not inserted again. Afterwards the grid is reloaded.
        /// </summary>
        private void butDodaj_Click(object sender, EventArgs e)
        {
            string _idShop = txKatId.Text;
            int idShop = 0;
            int idKategoria = 0;

            int.TryParse(_idShop, out idShop);
            // Rejects the root and an empty selection, both of which parse to 0.
            if (idShop > 0)
            {
                try
                {
                    using (var db = new wapro2sklep.model.emow2s(ConnStrCalbetro))
                    {
                        int grupaS = 0;
                        // If the shop category has no local row, nothing is inserted and no
                        // message appears; only the refresh runs.
                        model.kategorie dr = db.kategorie.Where(x => x.kat_SklepId == idShop && x.kat_Sklep == IdUstawienia).FirstOrDefault();

                        if (dr != null)
                        {
                            idKategoria = dr.kat_Id;

                            if (czyKatAsortyment)
                            {
                                // A null SelectedValue makes ToString throw; the catch logs it.
                                int.TryParse(cbAsort.SelectedValue.ToString(), out grupaS);
                            }
                            else
                            {
                                int.TryParse(cbGrupa.SelectedValue.ToString(), out grupaS);
                            }

                            // Both modes insert the same (group, local category) pair; only the
                            // messages for an invalid selection differ.
                            if (!czyKatAsortyment && grupaS > 0)
                            {
                                var drM = db.kategorie_mapa.Where(x => x.kat_GrupaSubiekt == grupaS && x.km_Kategoria == idKategoria).FirstOrDefault();
                                if (drM == null)
                                {
                                    var drN = new model.kategorie_mapa();
                                    drN.kat_GrupaSubiekt = grupaS;
                                    drN.km_Kategoria = idKategoria;

                                    db.SingleInsert(drN);
                                }
                            }
                            else if (czyKatAsortyment && grupaS > 0)
                            {
                                var drM = db.kategorie_mapa.Where(x => x.kat_GrupaSubiekt == grupaS && x.km_Kategoria == idKategoria).FirstOrDefault();
                                if (drM == null)
                                {
                                    var drN = new model.kategorie_mapa();
                                    drN.kat_GrupaSubiekt = grupaS;
                                    drN.km_Kategoria = idKategoria;

                                    db.SingleInsert(drN);
                                }
                            }
                            else if (czyKatAsortyment && grupaS <= 0)
                            {
                                MessageBox.Show(this, "No Grupy nie wybrano asortymentu.", "calbetro © software", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }                            
                            else
                            {
                                // Reached in group mode when grupaS is 0 or below, such as the
                                // "<brak>" placeholder's -1; nothing is inserted.
                                MessageBox.Show(this, "Kategoria na sklepie jest usunięta z systemu i nie można dodać mapowania.", "calbetro © software", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }                       
                    }

                    // odświeżam dane
                    ZaladujMapowanie(idShop);
                    dGVmapa.DataSource = lMapa;
                }
                catch (Exception ex)
                {
                    evLog?.WriteEntry("[butDodaj] " + ex.Message, EventType.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Wybierz kategorię ze sklepu.", "calbetro © software", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation and does nothing if an export is already running.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            this.errMsg = string.Empty;
            if (MessageBox.Show(this, "Czy chcesz zacząć eksport kategorii na sklep?", "calbetro © software", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!bWeksport.IsBusy)
                {
                    radWaitingBar1.Text = "Trwa eksport kategorii...";
                    radWaitingBar1.AssociatedControl = this.panel;
                    radWaitingBar1.StartWaiting();
                    bWeksport.RunWorkerAsync();
                }
            }
        }

        private void bWeksport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            ExportKategorii(bw);
        }

        /// <summary>
        /// Each ERP entry with ID &gt; 0 that has no mapping to a shop category for this setting is
        /// sent to the shop. In group mode, the shop parent comes from the mapped parent entry. In
        /// both modes, a local top-level category with the same name supplies an existing shop id.
        /// On success, a local category row and its mapping are inserted. Any exception stops the
        /// rest of the loop.
        /// </summary>
        public void ExportKategorii(BackgroundWorker bw)
        {
            int p = 0;
            // Counts the placeholder too, although only entries with ID > 0 are processed.
            int max = lGrupa.Count;

            kategorie kat;

            try
            {
                kat = new kategorie("wapro2sklep", IdUstawienia, _uWebserwis, _uProdukty, ConnStrCalbetro);
                kat.NewWay = true;

                using (var db = new wapro2sklep.model.emow2s(ConnStrCalbetro))
                {
                    // Sorted by the Rodzic text, with null values first.
                    foreach (KategorieERP dr in lGrupa.OrderBy(x => x.Rodzic).ToList())
                    {
                        if (dr.ID > 0)
                        {
                            int idGrupy = dr.ID;
                            long idKat = 0;

                            // czy istnieje mapa w bazie calbetro
                            model.kategorie_mapa drMapa = db.kategorie_mapa.Where(x => x.kat_GrupaSubiekt == idGrupy && x.kategorie.kat_Sklep == IdUstawienia).FirstOrDefault();
                            // A mapping whose category has no shop id gives 0 and is treated as
                            // unmapped.
                            if (drMapa != null)
                                idKat = drMapa.kategorie.kat_SklepId.GetValueOrDefault();

                            if (idKat > 0)
                            {
                                if (evLog != null)
                                    evLog.WriteEntry(string.Format("Kategorie: {0} <- Id kategorii i rodzica istnieje w calbetro.", dr.Nazwa), EventType.Information);
                            }
                            else
                            {
                                long idKatSklep = 0;
                                long idRodzic = 0;

                                // The same kat object is reused for every entry, so these fields
                                // are reset to stop the previous entry's ids carrying over.
                                kat.IdKategoriiSklepowej = "-1";
                                kat.IdRodzicaSklepowego = 0;

                                if (!czyKatAsortyment)
                                {
                                    // jeżeli jest nadrzędna, pobieram jej id ze sklepu
                                    kat.IdRodzicaSklepowego = 0;
                                    // The parent is any entry whose KOD_TREE equals dr.Rodzic; if
                                    // several are mapped, the last one wins. For example, Rodzic
                                    // "001" with a parent mapped to shop id 15 sends 15 as the
                                    // parent.
                                    foreach (KategorieERP drParent in lGrupa.Where(x => x.KOD_TREE == dr.Rodzic))
                                    {
                                        model.kategorie_mapa drMapaParent = db.kategorie_mapa.Where(x => x.kat_GrupaSubiekt == drParent.ID && x.kategorie.kat_Sklep == IdUstawienia).FirstOrDefault();
                                        if (drMapaParent != null)
                                        {
                                            idRodzic = drMapaParent.kategorie.kat_SklepId.GetValueOrDefault();
                                            kat.IdRodzicaSklepowego = idRodzic;
                                        }
                                    }

                                    // Only top-level local categories with exactly the same name
                                    // match; if several match, the last one's shop id is used.
                                    foreach (model.kategorie drSklep in db.kategorie.Where(x => x.kat_Sklep == IdUstawienia && x.kat_Rodzic == 0 && x.kat_Nazwa == dr.Nazwa).ToList())
                                    {
                                        idKatSklep = drSklep.kat_SklepId.GetValueOrDefault();
                                        idRodzic = drSklep.kat_Rodzic.GetValueOrDefault();

                                        kat.IdKategoriiSklepowej = idKatSklep.ToString();
                                        kat.RodzicKategorii = idRodzic.ToString();
                                    }
                                }
                                else
                                {
                                    foreach (var dr1 in db.kategorie.Where(x => x.kat_Sklep == IdUstawienia && x.kat_Rodzic == 0 && x.kat_Nazwa == dr.Nazwa).ToList())
                                    {
                                        idKatSklep = dr1.kat_SklepId.GetValueOrDefault();
                                        idRodzic = dr1.kat_Rodzic.GetValueOrDefault();

                                        kat.IdKategoriiSklepowej = idKatSklep.ToString();
                                        kat.RodzicKategorii = idRodzic.ToString();
                                    }
                                }

                                // wysyłam na sklep
                                if (kat.WyslijKategorie(dr.Nazwa, dr.ID.ToString(), kat.IdRodzicaSklepowego.ToString()))
                                {
                                    // If IdKategoriiSklepowej still holds the "-1" set above after
                                    // the send, idKatSklep is -1 and no rows are inserted.
                                    int _idKat = dr.ID;
                                    long.TryParse(kat.IdKategoriiSklepowej, out idKatSklep);
                                    long.TryParse(kat.RodzicKategorii, out idRodzic);
                                    if (_idKat > 0 && idKatSklep > 0)
                                    {
                                        model.kategorie dr1 = new model.kategorie();

                                        dr1.kat_Istnieje = true;
                                        dr1.kat_Nazwa = dr.Nazwa;
                                        dr1.kat_Rodzic = idRodzic;
                                        dr1.kat_Sklep = IdUstawienia;
                                        dr1.kat_SklepId = idKatSklep;

                                        // The category row is inserted first because the mapping
                                        // below stores its kat_Id.
                                        db.SingleInsert(dr1);

                                        model.kategorie_mapa drM = new model.kategorie_mapa();

                                        drM.kat_GrupaSubiekt = _idKat;
                                        // Category mappings carry no feature.
                                        drM.km_Cecha = null;
                                        drM.km_Kategoria = dr1.kat_Id;

                                        db.SingleInsert(drM);
                                    }
                                }
                                else
                                {
                                    // A failed send is logged and the loop goes on to the next
                                    // entry.
                                    evLog?.WriteEntry(string.Format("Kategorie: {0}", kat.ErrMsg), EventLogEntryType.Error);
                                }
                            }
                            // p counts only processed entries, starting at 0; ProgressChanged
                            // turns it into a percentage.
                            bw.ReportProgress(p, string.Format("Percentages {0}/{1}.", p.ToString(), max.ToString()));
                            p++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception; entries after the failing one are not processed.
                if (evLog != null)
                    evLog.WriteEntry(string.Format("[Export kategorii]: {0}.", ex.Message), EventLogEntryType.Error);
            }
            finally
            {
                kat = null;
            }
        }
        private void bWeksport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            decimal progress = 0;
            int count = lGrupa.Count();
            if (count > 0)
            {
                // For example, progress 4 with 10 entries in lGrupa gives 4 / 10 * 100 = 40.00%.
                progress = (Math.Round(((decimal)e.ProgressPercentage / count) * 100, 2));
                radWaitingBar1.Text = string.Format("Export kategorii: {0}%.", progress);
            }
        }
        /// <summary>
        /// When errMsg is empty, the spinner restarts and bWLoad reloads the shop categories and
        /// ERP list, so the new mappings appear.
        /// </summary>
        private void bWeksport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg != string.Empty)
                MessageBox.Show(this, errMsg, "Error © software", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                radWaitingBar1.Text = "Pobieram dane z ERP i serwisu...";
                radWaitingBar1.AssociatedControl = this.panel;
                radWaitingBar1.StartWaiting();
                bWLoad.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Opens the w_grupa_wapro picker over lGrupa. A result of "No" selects the placeholder -1;
        /// any other result is parsed, and text that does not parse gives 0.
        /// </summary>
        private void cbGrupa_Click(object sender, EventArgs e)
        {
            RadDropDownList cb = (RadDropDownList)sender;
            cb.Height = 1;

            w_grupa_wapro frmG = new w_grupa_wapro();
            frmG.DS = lGrupa;
            frmG.ShowDialog();

            if (frmG.Id == "No")
                cb.SelectedValue = -1;
            else
            {
                int id = 0;
                int.TryParse(frmG.Id, out id);

                cb.SelectedValue = id;
            }
            int idz = 0;
            int.TryParse(frmG.Id, out idz);
            frmG = null;
        }

        /// <summary>
        /// Deletes the mapping for the selected grid row. The row's Id cell is compared with
        /// km_Kategoria, so the mapping SQL's Id column must hold the local category id. Parse
        /// errors and database errors show in a message box.
        /// </summary>
        private void usuńMapowanieToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (dGVmapa.SelectedRows.Count > 0)
            {
                try
                {
                    GridViewRowInfo dr = dGVmapa.SelectedRows[0];

                    long kategoria = 0;
                    int grupasubiekt = int.Parse(dr.Cells["GroupId"].Value.ToString());
                    int idShopKat = int.Parse(dr.Cells["Id"].Value.ToString());

                    using (var db = new wapro2sklep.model.emow2s(ConnStrCalbetro))
                    {
                        model.kategorie_mapa drM = db.kategorie_mapa.Where(x => x.kat_GrupaSubiekt == grupasubiekt && x.km_Kategoria == idShopKat).FirstOrDefault();
                        if (drM != null)
                        {
                            // The shop id is read through the navigation property before the
                            // delete, so the grid can be reloaded for the same category.
                            kategoria = drM.kategorie.kat_SklepId.GetValueOrDefault();
                            // usuwam mapowanie
                            db.SingleDelete(drM);

                            // ZaladujMapowanie rebinds the grid itself.
                            ZaladujMapowanie(kategoria);
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Error © Software", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Zaznacz wiersz - nie zaznaczono żadnego wiersza.", "Ups...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes every local kategorie row whose kat_Sklep equals IdUstawienia; the next zaladuj
        /// inserts the current shop categories again.
        /// </summary>
        private void UsunMapowanie()
        {
            try
            {
                using (var db = new wapro2sklep.model.emow2s(ConnStrCalbetro))
                {
                    db.BulkDelete(db.kategorie.Where(a => a.kat_Sklep == IdUstawienia));
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry(string.Format("[UsunMapowanie]: {0}.", ex.Message), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Ctrl+R and Ctrl+Z expand or collapse the selected subtree, Shift+Z and Shift+R collapse
        /// or expand the whole tree, and F8 asks before running UsunMapowanie. Ctrl is tested
        /// first, so Ctrl+Shift+R acts on the selected node.
        /// </summary>
        private void tVkat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                if (tVkat.SelectedNode != null)
                    tVkat.SelectedNode.ExpandAll();
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                if (tVkat.SelectedNode != null)
                    tVkat.SelectedNode.Collapse();
            }
            else if (e.Shift && e.KeyCode == Keys.Z)
            {
                tVkat.CollapseAll();
            }
            else if (e.Shift && e.KeyCode == Keys.R)
            {
                tVkat.ExpandAll();
            }
            else if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Chcesz usunąć mapowanie?", "calbetro © software", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    UsunMapowanie();
                }
            }
        }

        /// <summary>
        /// First resets the colour and collapses every top-level node and its subtree, then
        /// highlights matches and expands the branches where FindRecursive reports one.
        /// string.Contains is ordinal and case-sensitive.
        /// </summary>
        private void txtSearchBox_TextChanged(object sender, EventArgs e)
        {
            var coll = tVkat.Nodes;

            foreach (var node in coll)
            {
                node.BackColor = originalNodeColor;
                node.Collapse();
                w_grupa_wapro.ClearRecursive(node, originalNodeColor);
            }
            // Empty text only resets, leaving the tree collapsed.
            if (!string.IsNullOrEmpty(txtSearchBox.Text))
                foreach (var node in coll)
                {
                    if (node.Text.Contains(txtSearchBox.Text))
                        node.BackColor = Color.Yellow;

                    node.Expanded = w_grupa_wapro.FindRecursive(node, originalNodeColor, txtSearchBox.Text);
                }
        
        }

        /// <summary>
        /// Clears the hint text on the first focus; the TextChanged this causes sees empty text and
        /// only resets the tree.
        /// </summary>
        private void txtSearchBox_Enter(object sender, EventArgs e)
        {
            if (txtSearchBox.Text == "wyszukaj kategorie")
                txtSearchBox.Text = string.Empty;
        }

        /// <summary>
        /// Opens the mapping check dialog modally with this form's shop categories, mode and
        /// settings id.
        /// </summary>
        private void butCheckMapowania_Click(object sender, EventArgs e)
        {
            w_mapowanie frm = new w_mapowanie(ConnStr, ConnStrCalbetro);
            frm.lCategories = lCategories;
            frm.evLog = evLog;
            frm.CzyKatAsortyment = czyKatAsortyment;
            frm.IdUstawienia = IdUstawienia;
            frm.ShowDialog(this);
        }
    }
}
