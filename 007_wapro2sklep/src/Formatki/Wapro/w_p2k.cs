/*
 * A Telerik form that keeps shop categories in step with a local database and lets the user tick
 * which products belong to a chosen category and which carry the online-shop flag. On load, bWload
 * fetches the shop's categories, upserts each one into the kategorie table and builds a detached
 * tree, which is attached to tVkat on the UI thread when the worker completes. Clicking a category
 * node starts bWSzukaj, which maps the shop category id to a local kat_Id and runs a configured
 * SQL query that fills the product grid. Ticking a grid checkbox either adds or removes a
 * kategorie_mapa_produkty row, or sets the shop flag in the ERP through the lormeVan factory. The
 * fields kategoriaShopId, kategoriaEmoId, produktErpId, isShop, isCategory and whatAction are
 * shared between the event handlers and the background worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Data;
using wapro2sklep.model;
using lormeVan.Get.Query;

namespace wapro2sklep.Formatki.Wapro
{
    /// <summary>
    /// Formatka do przyporządkowania kategorii sklepu do produktów w systemie WAPRO oraz znacznika sklepu internetowego
    /// </summary>
    public class w_p2k : Telerik.WinControls.UI.RadForm
    {
        #region properties

        /// <summary>
        /// Lista kategorii
        /// </summary>
        private List<ixraLio.Eksport.kategorie.Category> lCategories = new List<ixraLio.Eksport.kategorie.Category>();

        /// <summary>
        /// lista produktów
        /// </summary>
        private List<ProductCat> lProducts = new List<ProductCat>();

        /// <summary>
        /// błędy przy procedurach w tle
        /// </summary>
        private string errMsg = string.Empty;

        /// <summary>
        /// Drzewo wszystkichKategorii
        /// </summary>
        private RadTreeNode nodkat;

          /// <summary>
        /// Wybrana Kategoria
        /// </summary>
        private int Kategoria = 0;

        /// <summary>
        /// Shop-side id of the clicked category, parsed from the node Tag; it stays 0 for the root
        /// node, and 0 means nothing is selected.
        /// </summary>
        private int kategoriaShopId = 0;

        /// <summary>
        /// IdUstawienia
        /// </summary>
        public int IdUstawienia = 0;

        /// <summary>
        /// IdProgramu
        /// </summary>
        public int IdProgramu = 0;

        /// <summary>
        /// Kategoria dodana ostatnio
        /// </summary>
        private bool nowaKategoria = false;

        /// <summary>
        /// Tekst wyszukiwania
        /// </summary>
        private string SzukajTekst = string.Empty;

        /// <summary>
        /// Logi systemowe
        /// </summary>
        private bralaVik.Helpers.New.EventLogHelper evLogi;

        /// <summary>
        /// logi systemowe
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get { return evLogi; }
            set { evLogi = value; }
        }

        /// <summary>
        /// parametry z ustawien.xml konfiguracja produktow
        /// </summary>
        private bralaVik.Rejestry.Helpers.Produkty uProduktyi;

        /// <summary>
        /// parametry z ustawien.xml konfiguracja produktow
        /// </summary>
        public bralaVik.Rejestry.Helpers.Produkty uProdukty
        {
            get { return uProduktyi; }
            set { uProduktyi = value; }
        }

        /// <summary>
        /// parametry z ustawien.xml konfiguracja webserwisu
        /// </summary>
        private bralaVik.Rejestry.Helpers.Webserwis uWebserwisi;

        /// <summary>
        /// parametry z ustawien.xml konfiguracja webserwisu
        /// </summary>
        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis
        {
            get { return uWebserwisi; }
            set { uWebserwisi = value; }
        }

        /// <summary>
        /// Connection String do bazy ERP
        /// </summary>
        private readonly string ConnStr;

        /// <summary>
        /// Connection String do bazy e-commerce
        /// </summary>
        private readonly string ConnStrEmo;

        /// <summary>
        /// ID cell of the grid row edited last; it is passed to SetSklepInternet and stored as
        /// kmp_ProduktId.
        /// </summary>
        private int produktErpId = 0;

        /// <summary>
        /// Local kat_Id that matches kategoriaShopId, resolved in the Listing branch; it is 0 when
        /// no local row exists, and it is the fourth argument ({3}) of the product query.
        /// </summary>
        private int kategoriaEmoId = 0;

        /// <summary>
        /// Value of the Sklep checkbox in the edited row; it is the flag written to the ERP.
        /// </summary>
        private bool isShop = false;

        /// <summary>
        /// Value of the Kategoria checkbox in the edited row; true asks for a mapping row, false
        /// asks for its removal.
        /// </summary>
        private bool isCategory = false;

        /// <summary>
        /// Chooses the branch that bWSzukaj_DoWork runs; only Listing also reloads lProducts.
        /// </summary>
        private Action whatAction = Action.Listing;

        /// <summary>
        /// Back colour of the root node, captured once the tree is attached; search uses it to undo
        /// highlighting.
        /// </summary>
        private Color originalNodeColor;

        #endregion
        #region actions

        /// <summary>
        /// konstruktor z połączeniem
        /// </summary>
        public w_p2k(string connStr, string connStrEmo)
        {
            InitializeComponent();

            // ConnStrEmo is used for the kategorie and kategorie_mapa_produkty tables, and ConnStr
            // is used for the product query.
            ConnStrEmo = connStrEmo;
            ConnStr = connStr;
        }

        /// <summary>
        /// akcja podczas załądunku aplikacji
        /// </summary>
        private void w_p2k_Load(object sender, EventArgs e)
        {
            // The waiting bar covers the whole panel until bWload_RunWorkerCompleted stops it.
            radWaitingBar1.Text = "Ładowanie danych ...";
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();

            //uruchamiam sobie tu, bo z DoWork nie mogę się dostać do formularza
            bWload.RunWorkerAsync();
        }

        /// <summary>
        /// Procedura w tle
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            //działam na kopii wartości kategorii
            nowaKategoria = uProdukty.NowaKategoria;
            // Runs on the worker thread, so zaladuj only builds nodkat and lCategories; tVkat is
            // touched later, in the completed handler on the UI thread.
            zaladuj();
        }

        /// <summary>
        /// Procedura po zakończeniu
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If zaladuj threw before creating nodkat, the tree stays empty and only the error box
            // appears.
            tVkat.Nodes.Clear();
            if (nodkat != null)
            {
                tVkat.Nodes.Add(nodkat);
                // Read after the node is attached, so the colour is the one the tree actually
                // renders; txtSearchBox_TextChanged depends on it.
                originalNodeColor = tVkat.Nodes[0].BackColor;
            }
            radWaitingBar1.StopWaiting();
            // errMsg is set only by zaladuj, so this box reports load failures only.
            if (errMsg != string.Empty)
            {
                MessageBox.Show(this, errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// wypełnij formatkę
        /// </summary>
        private void zaladuj()
        {
            try
            {
                //zaczytuje wszystkie kategorie dostepne na stronie
                ixraLio.Eksport.kategorie CategoryWapro = new ixraLio.Eksport.kategorie("", IdUstawienia, uWebserwis, uProdukty, ConnStr, null);
                // Replaces the whole category list; rekurencja later builds the tree from this
                // list alone.
                lCategories = CategoryWapro.PobierzXML();

                using (emow2s dataDb = new emow2s(ConnStrEmo))
                {
                    // One timestamp is shared by every row touched in this pass, so rows from the
                    // same load can be grouped by kat_Updated.
                    DateTime now = DateTime.Now;

                    foreach (var cat in lCategories)
                    {
                        // A row is matched on shop category id plus the setting id (kat_Sklep), so
                        // the same shop id under another IdUstawienia is a separate row; if
                        // several rows match, only the first is updated.
                        var dr = dataDb.kategorie.Where(x => x.kat_SklepId == cat.Id && x.kat_Sklep == IdUstawienia).FirstOrDefault();

                        if (dr != null)
                        {
                            // Existing rows get only their name and timestamp refreshed;
                            // kat_Rodzic and kat_Istnieje are left as stored.
                            dr.kat_Nazwa = cat.Nazwa;
                            dr.kat_Updated = now;

                            dataDb.SingleUpdate(dr);
                        }
                        else
                        {
                            // A category seen for the first time is inserted as existing, with its
                            // parent copied from the shop.
                            dr = new kategorie()
                            {
                                kat_Istnieje = true,
                                kat_Updated = now,
                                kat_Nazwa = cat.Nazwa,
                                kat_Sklep = IdUstawienia,
                                kat_SklepId = cat.Id,
                                kat_Rodzic = cat.Rodzic,
                            };
                            dataDb.SingleInsert(dr);
                        }
                    }
                }


                //tworzę węzeł główny
                nodkat = new RadTreeNode();
                nodkat.Name = "nodCat";
                nodkat.Text = "Wszystkie Kategorie";
                // An empty Tag makes int.TryParse fail on click, so selecting the root never
                // starts a product search.
                nodkat.Tag = "";

                //rekurencyjnie dodaję kolejne nody
                rekurencja(0, nodkat);
            }
            catch (Exception ex)
            {
                // Any failure stops the loop; rows already upserted stay saved, and no tree is
                // built if the fetch or the database failed first.
                errMsg = "Błąd podczas pobierania pliku XML / bazy danych: " + ex.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry("Formatki / w_p2k / zaladuj " + errMsg, bralaVik.Helpers.New.EventType.Error);
                }
            }

        }

        /// <summary>
        /// Wypełnienie drzewa kategorii
        /// </summary>
        /// <param name="slave"></param>
        /// <param name="node"></param>
        public void rekurencja(long slave, RadTreeNode node)
        {
            // Each call scans the full list for children of slave and recurses before adding, so
            // every subtree is complete when it is attached. Example: categories {1, parent 0} and
            // {2, parent 1} give root > nod1 > nod2.
            foreach (var cat in lCategories.Where(a => a.Rodzic == slave))
            {
                //jeżeli jest podkategoria
                RadTreeNode nslave = new RadTreeNode();

                nslave.Name = string.Format("nod{0}", cat.Id);
                nslave.Text = cat.Nazwa;
                // The Tag holds the shop id as text, and tVkat_NodeMouseClick parses it back.
                nslave.Tag = cat.Id.ToString();

                rekurencja(cat.Id, nslave);

                node.Nodes.Add(nslave);
            }
        }
        /// <summary>
        /// Gdy nody sa klikane
        /// </summary>
        private void tVkat_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            // Reset first, so a node whose Tag does not parse leaves 0 instead of the previous
            // selection.
            kategoriaShopId = 0;

            int.TryParse(e.Node.Tag.ToString(), out kategoriaShopId);

            // Clicks made while a search is running are ignored; RunWorkerAsync on a busy
            // BackgroundWorker would throw InvalidOperationException.
            if(kategoriaShopId > 0 && !bWSzukaj.IsBusy)
            {
                whatAction = Action.Listing;
                 // The spinner moves from the panel to the grid, so the tree stays visible during
                 // the search.
                 radWaitingBar1.AssociatedControl = dgvProdukty;
                radWaitingBar1.StartWaiting();
                bWSzukaj.RunWorkerAsync();
            }
        }

        /// <summary>
        /// zamykanie
        /// </summary>
        private void w_p2k_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while either worker runs, because their completed handlers write
            // to controls on this form.
            if (bWload.IsBusy || bWSzukaj.IsBusy)
            {
                MessageBox.Show(this, "Poczekaj aż aplikacja zakończy czynność w tle.", "Zakończ najpierw czynność w tle!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// sprawdzanie produktów należących do kategorii
        /// </summary>
        private void bWSzukaj_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                switch (whatAction)
                {
                    case Action.Listing:
                        // Translates the shop category id into the local kat_Id that the mapping
                        // table and the product query use.
                        using (emow2s dataDb = new emow2s(ConnStrEmo))
                        {
                            var dr = dataDb.kategorie.Where(x => x.kat_SklepId == kategoriaShopId && x.kat_Sklep == IdUstawienia).FirstOrDefault();

                            if (dr != null)
                            {
                                kategoriaEmoId = dr.kat_Id;
                            }
                            else
                            {
                                kategoriaEmoId = 0;
                            }
                        }
                        break;

                    case Action.Sklep:
                        // The ERP connection comes from the factory chosen by IdProgramu; once it
                        // opens, its Conn is handed to the product object for SetSklepInternet. A
                        // false result or a failed Open is logged as a Notice, not thrown.
                        using (lormeVan.Set.Connection.iConnection cn = lormeVan.Set.Fabryka.GetConn(IdProgramu))
                        {
                            cn.Dane = new lormeVan.Set.Connection.Wejcie()
                            {
                                TrzymajPolaczenie = true,
                                AppConfig = new DbConfigParameters(),
                                DefaultConfig = new DbConfigParametersDefault(),
                                IdUstawienia = this.IdUstawienia
                            };

                            if (cn.Open(null))
                            {
                                lormeVan.Set.Produkty.iProdukty produkt = lormeVan.Set.Fabryka.GetProdukt(IdProgramu);

                                produkt.Conn = cn.Dane.Conn;

                                if (!produkt.SetSklepInternet(produktErpId, isShop))
                                {
                                    if (evLog != null)
                                        evLog.WriteEntry(string.Format("Formatki / w_p2k / UpdateToEmo // Nie udało się zaktualizować produktu i_sklep // pIndex = {0}", produktErpId), bralaVik.Helpers.New.EventType.Notice);
                                }
                            }
                            else
                            {
                                if (evLog != null)
                                    evLog.WriteEntry("Formatki / w_p2k / UpdateToEmo // Błąd podczas połączenia do ERP do bazy danych i_sklep", bralaVik.Helpers.New.EventType.Notice);
                            }
                        }
                        break;

                    case Action.Kategoria:
                        using (emow2s dataDb = new emow2s(ConnStrEmo))
                        {
                            // Looks up the mapping by product and local category; a row is
                            // inserted only when it is missing and ticked, and deleted only when
                            // it is present and unticked, while the other two cases change
                            // nothing.
                            var dr = dataDb.kategorie_mapa_produkty.Where(x => x.kmp_ProduktId == produktErpId && x.kmp_Kategoria == kategoriaEmoId).FirstOrDefault();
                            
                            if (dr == null && isCategory)
                            {
                                var drj = new kategorie_mapa_produkty()
                                {
                                    kmp_KategoriaSklep = kategoriaShopId,
                                    kmp_Kategoria = kategoriaEmoId,
                                    kmp_ProduktId = produktErpId
                                };
                                dataDb.SingleInsert(drj);
                            }
                            else if (dr != null && !isCategory)
                            {
                                dataDb.SingleDelete(dr);
                            }
                        }
                        break;
                }

                //szukanie produktów należących do danej kategorii
                string sSelect = string.Format(lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "wapro2sklep_wyszukaj"), uProdukty.SklepSymbolProduktu, uProdukty.SklepNazwaProduktu, uProdukty.MagDoSklepu, kategoriaEmoId);

                if (whatAction == Action.Listing)
                {
                    // The raw query runs against ConnStr and is mapped onto ProductCat by column
                    // name, so its result must expose ID, Nazwa, Symbol, Sklep and Zaznacz.
                    using (emow2s context = new emow2s(ConnStr))
                    {
                        lProducts = context.Database.SqlQuery<ProductCat>(sSelect).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; lProducts keeps its previous contents, so the grid shows
                // the last successful list again.
                if (evLog != null)
                {
                    if(whatAction == Action.Listing)
                        evLog.WriteEntry("Formatki / w_p2k / FindProducts " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                    else
                        evLog.WriteEntry("Formatki / w_p2k / bWSzukaj_DoWork " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }
        }

        /// <summary>
        /// zakończenie pętli
        /// </summary>
        private void bWSzukaj_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg == string.Empty)
            {
                // The grid is bound straight to the List, so each search replaces the whole row
                // set.
                dgvProdukty.DataSource = lProducts;
            }

            //kończę czekanie
            radWaitingBar1.StopWaiting();
        }

      

        /// <summary>
        /// Zaznaczenie checkboksa wywołuje okno przypisujące go do znacznika
        /// </summary>
        private void dgvProdukty_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            // Only the two checkbox columns react, because the text columns are read-only; the
            // match is on column Name, and the Kategoria column is bound to the Zaznacz field.
            if(dgvProdukty.Columns[e.ColumnIndex].Name == "Kategoria" || dgvProdukty.Columns[e.ColumnIndex].Name == "Sklep")
            {
                // All three cells are read on every change, so isShop and isCategory both reflect
                // the current row; the casts need non-null ID and checkbox values.
                produktErpId = (int)e.Row.Cells["ID"].Value;
                isShop = (bool)e.Row.Cells["Sklep"].Value;
                isCategory = (bool)e.Row.Cells["Kategoria"].Value;

                if (dgvProdukty.Columns[e.ColumnIndex].Name == "Kategoria")
                {
                    using (emow2s dataDb = new emow2s(ConnStrEmo))
                    {
                        try
                        {
                            // Unlike the worker branch, this lookup also matches
                            // kmp_KategoriaSklep, so the mapping is tied to both the local and the
                            // shop category id currently selected.
                            var dr = dataDb.kategorie_mapa_produkty.Where(x => x.kmp_ProduktId == produktErpId && x.kmp_Kategoria == kategoriaEmoId && x.kmp_KategoriaSklep == kategoriaShopId).FirstOrDefault();

                            // Same rule as the worker: insert when missing and ticked, delete when
                            // present and unticked; errors are logged and the checkbox keeps its
                            // new value.
                            if (dr == null && isCategory)
                            {
                                var drj = new kategorie_mapa_produkty()
                                {
                                    kmp_KategoriaSklep = kategoriaShopId,
                                    kmp_Kategoria = kategoriaEmoId,
                                    kmp_ProduktId = produktErpId
                                };
                                dataDb.SingleInsert(drj);
                            }
                            else if (dr != null && !isCategory)
                            {
                                dataDb.SingleDelete(dr);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (evLog != null)
                            {
                                evLog.WriteEntry("Formatki / w_p2k / CellValueChanged Update ModifyCategory error / " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                            }
                        }
                    }

                    // Records the last action; this handler does not start bWSzukaj itself.
                    whatAction = Action.Kategoria;
                }
                else
                {
                    //realizuję zadanie
                    using (lormeVan.Set.Connection.iConnection cn = lormeVan.Set.Fabryka.GetConn(IdProgramu))
                    {
                        cn.Dane = new lormeVan.Set.Connection.Wejcie()
                        {
                            TrzymajPolaczenie = true,
                            AppConfig = new DbConfigParameters(),
                            DefaultConfig = new DbConfigParametersDefault(),
                            IdUstawienia = this.IdUstawienia
                        };

                        if (cn.Open(null))
                        {
                            lormeVan.Set.Produkty.iProdukty produkt = lormeVan.Set.Fabryka.GetProdukt(IdProgramu);

                            produkt.Conn = cn.Dane.Conn;

                            if (!produkt.SetSklepInternet(produktErpId, isShop))
                            {
                                if (evLog != null)
                                    evLog.WriteEntry(string.Format("Formatki / w_p2k / UpdateToEmo // Nie udało się zaktualizować produktu i_sklep // pIndex = {0}", produktErpId), bralaVik.Helpers.New.EventType.Notice);
                            }
                        }
                        else
                        {
                            if (evLog != null)
                                evLog.WriteEntry("Formatki / w_p2k / UpdateToEmo // Błąd podczas połączenia do ERP do bazy danych i_sklep", bralaVik.Helpers.New.EventType.Notice);
                        }
                    }
                }
            }
        }


        private void txtSearchBox_TextChanged(object sender, EventArgs e)
        {
            // tVkat.Nodes holds the top-level nodes, which after loading is only the root.
            var nodes = tVkat.Nodes;

            // Each pass first restores the colour of every top-level node and collapses it, so
            // highlights from the previous text do not stay behind.
            foreach (var node in nodes)
            {
                node.BackColor = originalNodeColor;
                node.Collapse(); 
                w_grupa_wapro.ClearRecursive(node, originalNodeColor);
            }

            // Empty text only resets the tree, which also happens when the placeholder is cleared
            // on focus.
            if (!string.IsNullOrEmpty(txtSearchBox.Text))
            {
                foreach (var node in nodes)
                {
                    // string.Contains is case-sensitive and ordinal, so "Buty" does not match
                    // "buty".
                    if (node.Text.Contains(txtSearchBox.Text))
                    {
                        node.BackColor = Color.Yellow;
                    }

                    // The node is expanded or collapsed according to the result of FindRecursive
                    // for the typed text.
                    node.Expanded = w_grupa_wapro.FindRecursive(node, originalNodeColor, txtSearchBox.Text);
                }
            }
        }

        /// <summary>
        /// Clears the placeholder text on first focus; the TextChanged this triggers only resets
        /// the tree.
        /// </summary>
        private void txtSearchBox_Enter(object sender, EventArgs e)
        {
            if (txtSearchBox.Text == "wyszukaj")
                txtSearchBox.Text = string.Empty;
        }

        #endregion
        #region defines
        /// <summary>
        /// components stays null unless the designer created it, hence the check before disposing
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: search box and tree on the left, product grid on the right. Grid
        /// cells are looked up by column Name, so the checkbox named Kategoria is read through that
        /// name even though it is bound to the Zaznacz field. All event handlers are wired here,
        /// after the placeholder text is set.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_p2k));
            panel = new Telerik.WinControls.UI.RadPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            txtSearchBox = new Telerik.WinControls.UI.RadTextBox();
            tVkat = new Telerik.WinControls.UI.RadTreeView();
            panel2 = new Telerik.WinControls.UI.RadPanel();
            dgvProdukty = new Telerik.WinControls.UI.RadGridView();
            bWload = new System.ComponentModel.BackgroundWorker();
            bWSzukaj = new System.ComponentModel.BackgroundWorker();
            radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(panel)).BeginInit();
            panel.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtSearchBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tVkat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panel2)).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvProdukty.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel2);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Location = new Point(0, 0);
            panel.Name = "panel";
            panel.Size = new Size(1323, 665);
            panel.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 0, 0);
            tableLayoutPanel2.Controls.Add(panel2, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(10);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(1323, 665);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 490F));
            tableLayoutPanel1.Controls.Add(txtSearchBox, 0, 0);
            tableLayoutPanel1.Controls.Add(tVkat, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(490, 659);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // txtSearchBox
            // 
            txtSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            txtSearchBox.Location = new Point(3, 3);
            txtSearchBox.Name = "txtSearchBox";
            txtSearchBox.Size = new Size(484, 24);
            txtSearchBox.TabIndex = 3;
            txtSearchBox.Text = "wyszukaj";
            txtSearchBox.TextChanged += new System.EventHandler(txtSearchBox_TextChanged);
            txtSearchBox.Enter += new System.EventHandler(txtSearchBox_Enter);
            // 
            // tVkat
            // 
            tVkat.Dock = System.Windows.Forms.DockStyle.Fill;
            tVkat.Location = new Point(3, 33);
            tVkat.Name = "tVkat";
            tVkat.Size = new Size(484, 623);
            tVkat.SpacingBetweenNodes = -1;
            tVkat.TabIndex = 0;
            tVkat.ThemeName = "Windows11";
            tVkat.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(tVkat_NodeMouseClick);
            // 
            // panel2
            // 
            panel2.Controls.Add(dgvProdukty);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new Point(499, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(821, 659);
            panel2.TabIndex = 1;
            // 
            // dgvProdukty
            // 
            dgvProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvProdukty.Font = new Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dgvProdukty.Location = new Point(0, 0);
            dgvProdukty.Margin = new System.Windows.Forms.Padding(10);
            // 
            // dgvProdukty
            // 
            dgvProdukty.MasterTemplate.AllowAddNewRow = false;
            dgvProdukty.MasterTemplate.AllowCellContextMenu = false;
            dgvProdukty.MasterTemplate.AllowColumnChooser = false;
            dgvProdukty.MasterTemplate.AllowColumnHeaderContextMenu = false;
            dgvProdukty.MasterTemplate.AllowColumnReorder = false;
            dgvProdukty.MasterTemplate.AllowDeleteRow = false;
            dgvProdukty.MasterTemplate.AllowDragToGroup = false;
            dgvProdukty.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "ID";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.Name = "ID";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 75;
            gridViewTextBoxColumn2.FieldName = "Symbol";
            gridViewTextBoxColumn2.HeaderText = "Symbol";
            gridViewTextBoxColumn2.Name = "Symbol";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.FieldName = "Nazwa";
            gridViewTextBoxColumn3.HeaderText = "Nazwa";
            gridViewTextBoxColumn3.Name = "Nazwa";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 250;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "Sklep";
            gridViewCheckBoxColumn1.HeaderText = "Sklep";
            gridViewCheckBoxColumn1.MinWidth = 125;
            gridViewCheckBoxColumn1.Name = "Sklep";
            gridViewCheckBoxColumn1.Width = 125;
            gridViewCheckBoxColumn2.CheckFilteredRows = false;
            gridViewCheckBoxColumn2.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn2.FieldName = "Zaznacz";
            gridViewCheckBoxColumn2.HeaderText = "Kategoria";
            gridViewCheckBoxColumn2.Name = "Kategoria";
            gridViewCheckBoxColumn2.Width = 150;
            dgvProdukty.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { gridViewTextBoxColumn1, gridViewTextBoxColumn2, gridViewTextBoxColumn3, gridViewCheckBoxColumn1, gridViewCheckBoxColumn2 });
            dgvProdukty.MasterTemplate.EnableFiltering = true;
            dgvProdukty.MasterTemplate.EnableGrouping = false;
            dgvProdukty.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dgvProdukty.Name = "dgvProdukty";
            dgvProdukty.ShowGroupPanel = false;
            dgvProdukty.Size = new Size(821, 659);
            dgvProdukty.TabIndex = 13;
            dgvProdukty.ThemeName = "Windows11";
            dgvProdukty.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(dgvProdukty_CellValueChanged);
            // 
            // bWload
            // 
            bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(bWload_DoWork);
            bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bWload_RunWorkerCompleted);
            // 
            // bWSzukaj
            // 
            bWSzukaj.DoWork += new System.ComponentModel.DoWorkEventHandler(bWSzukaj_DoWork);
            bWSzukaj.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bWSzukaj_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            radWaitingBar1.Location = new Point(438, 261);
            radWaitingBar1.Name = "radWaitingBar1";
            radWaitingBar1.ShowText = true;
            radWaitingBar1.Size = new Size(148, 14);
            radWaitingBar1.TabIndex = 5;
            radWaitingBar1.ThemeName = "Windows8";
            radWaitingBar1.WaitingIndicators.Add(dotsSpinnerWaitingBarIndicatorElement1);
            radWaitingBar1.WaitingIndicatorSize = new Size(250, 250);
            radWaitingBar1.WaitingSpeed = 100;
            radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // w_p2k
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(1323, 665);
            Controls.Add(radWaitingBar1);
            Controls.Add(panel);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "w_p2k";
            Text = "Wapro2Sklep";
            ThemeName = "Office2013Light";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(w_p2k_FormClosing);
            Load += new System.EventHandler(w_p2k_Load);
            ((System.ComponentModel.ISupportInitialize)(panel)).EndInit();
            panel.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtSearchBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tVkat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panel2)).EndInit();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgvProdukty.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvProdukty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);

        }
        #endregion
        #region components
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadPanel panel;
        /// <summary>
        /// bWload runs once from Load; bWSzukaj serves every node click, guarded by its IsBusy
        /// check.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bWload;
        private System.ComponentModel.BackgroundWorker bWSzukaj;
        /// <summary>
        /// One waiting bar is shared by both workers; its AssociatedControl is switched between
        /// panel and grid.
        /// </summary>
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Telerik.WinControls.UI.RadTreeView tVkat;
        private Telerik.WinControls.UI.RadTextBox txtSearchBox;
        private Telerik.WinControls.UI.RadPanel panel2;
        private Telerik.WinControls.UI.RadGridView dgvProdukty;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        #endregion
        #region subclass
        /// <summary>
        /// Klasa za sprawdzanek produktów
        /// </summary>
        public class ProductCat
        {
            /// <summary>
            /// ID produktu
            /// </summary>
            private int IDi;

            /// <summary>
            /// Nazwa produktu
            /// </summary>
            private string Nazwai;

            /// <summary>
            /// Symbol produktu
            /// </summary>
            private string Symboli;

            /// <summary>
            /// Flaga sklepu internetowego
            /// </summary>
            private bool Sklepi;

            /// <summary>
            /// Flaga kategoria sklepu internetowego
            /// </summary>
            private bool Zaznaczi;

            /// <summary>
            /// ID produktu
            /// </summary>
            public int ID
            {
                // Public setters are needed because SqlQuery fills these properties by matching
                // column names; Sklep and Zaznacz feed the two checkbox columns.
                get { return IDi; }
                set { IDi = value; }
            }

            /// <summary>
            /// Nazwa produktu
            /// </summary>
            public string Nazwa
            {
                get { return Nazwai; }
                set { Nazwai = value; }
            }

            /// <summary>
            /// Symbol produktu
            /// </summary>
            public string Symbol
            {
                get { return Symboli; }
                set { Symboli = value; }
            }

            /// <summary>
            /// Flaga sklepu internetowego
            /// </summary>
            public bool Sklep
            {
                get { return Sklepi; }
                set { Sklepi = value; }
            }

            /// <summary>
            /// Flaga kategoria sklepu internetowego
            /// </summary>
            public bool Zaznacz
            {
                get { return Zaznaczi; }
                set { Zaznaczi = value; }
            }
        }

        /// <summary>
        /// Nested enum that hides System.Action inside this class; its value chooses the branch in
        /// bWSzukaj_DoWork.
        /// </summary>
        private enum Action
        {
            Listing,
            Sklep,
            Kategoria
        }
        #endregion
    }
}
