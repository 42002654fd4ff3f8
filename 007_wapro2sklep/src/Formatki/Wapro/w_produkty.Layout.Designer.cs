namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : global::Telerik.WinControls.UI.RadForm
    {
        // === Windows Forms Designer ===

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_produkty));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn8 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn9 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn10 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn11 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn12 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn13 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn14 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn15 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn16 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn17 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn18 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn19 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn20 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn21 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn22 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn23 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn24 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn25 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn4 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn26 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn27 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn28 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn29 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn30 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn31 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn32 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn5 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn3 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn6 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn7 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn8 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn9 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn10 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn27 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn28 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn29 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn30 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn4 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn31 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn32 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn33 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn34 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn35 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn36 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn37 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn38 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn39 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn40 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn41 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn42 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn43 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn44 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn45 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn46 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn47 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn48 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn11 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn49 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn33 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn34 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn50 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn5 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn35 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn36 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn51 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn52 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn53 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn54 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn55 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn56 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn57 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn58 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn59 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn60 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn61 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn62 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn63 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn64 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn65 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn66 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn67 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn68 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn69 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn70 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn71 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn72 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.odznaczDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczEksportWybranychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczEksportWybranychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dokładnaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.przyrostowaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.szybkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sprawdźAtrybutyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajDaneZPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszDaneDoPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eksportNaZamówienieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opisWybranychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajObrazkiZFolderuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edytujOpisProduktuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edytujOpisProduktualternatywnyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaKolumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCacheShop = new System.Windows.Forms.ToolStripMenuItem();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.bwZaznacz = new System.ComponentModel.BackgroundWorker();
            this.bWimport = new System.ComponentModel.BackgroundWorker();
            this.bwZaznaczRekordy = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panel = new System.Windows.Forms.Panel();
            this.tLPpro = new System.Windows.Forms.TableLayoutPanel();
            this.butExport = new System.Windows.Forms.Button();
            this.butPrzerwij = new System.Windows.Forms.Button();
            this.chkPokazRaport = new System.Windows.Forms.CheckBox();
            this.dGProdukty = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.contextMenuStrip1.SuspendLayout();
            this.panel.SuspendLayout();
            this.tLPpro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty.MasterTemplate)).BeginInit();
            this.dGProdukty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.odznaczDoEksportuToolStripMenuItem,
            this.zaznaczDoEksportuToolStripMenuItem,
            this.odznaczEksportWybranychToolStripMenuItem,
            this.zaznaczEksportWybranychToolStripMenuItem,
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem,
            this.aktualizacjaToolStripMenuItem,
            this.sprawdźAtrybutyToolStripMenuItem,
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem,
            this.dodajDaneZPlikuToolStripMenuItem,
            this.zapiszDaneDoPlikuToolStripMenuItem,
            this.dodajObrazkiZFolderuToolStripMenuItem,
            this.edytujOpisProduktuToolStripMenuItem,
            this.edytujOpisProduktualternatywnyToolStripMenuItem,
            this.listaKolumnToolStripMenuItem,
            this.tsmiCacheShop});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(297, 394);
            // 
            // odznaczDoEksportuToolStripMenuItem
            // 
            this.odznaczDoEksportuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("odznaczDoEksportuToolStripMenuItem.Image")));
            this.odznaczDoEksportuToolStripMenuItem.Name = "odznaczDoEksportuToolStripMenuItem";
            this.odznaczDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.odznaczDoEksportuToolStripMenuItem.Text = "Odznacz do eksportu";
            this.odznaczDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.odznaczDoEksportuToolStripMenuItem_Click);
            // 
            // zaznaczDoEksportuToolStripMenuItem
            // 
            this.zaznaczDoEksportuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zaznaczDoEksportuToolStripMenuItem.Image")));
            this.zaznaczDoEksportuToolStripMenuItem.Name = "zaznaczDoEksportuToolStripMenuItem";
            this.zaznaczDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.zaznaczDoEksportuToolStripMenuItem.Text = "Zaznacz do eksportu";
            this.zaznaczDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.zaznaczDoEksportuToolStripMenuItem_Click);
            // 
            // odznaczEksportWybranychToolStripMenuItem
            // 
            this.odznaczEksportWybranychToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("odznaczEksportWybranychToolStripMenuItem.Image")));
            this.odznaczEksportWybranychToolStripMenuItem.Name = "odznaczEksportWybranychToolStripMenuItem";
            this.odznaczEksportWybranychToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.odznaczEksportWybranychToolStripMenuItem.Text = "Odznacz eksport wybranych";
            this.odznaczEksportWybranychToolStripMenuItem.Click += new System.EventHandler(this.odznaczEksportWybranychToolStripMenuItem_Click);
            // 
            // zaznaczEksportWybranychToolStripMenuItem
            // 
            this.zaznaczEksportWybranychToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zaznaczEksportWybranychToolStripMenuItem.Image")));
            this.zaznaczEksportWybranychToolStripMenuItem.Name = "zaznaczEksportWybranychToolStripMenuItem";
            this.zaznaczEksportWybranychToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.zaznaczEksportWybranychToolStripMenuItem.Text = "Zaznacz eksport wybranych";
            this.zaznaczEksportWybranychToolStripMenuItem.Click += new System.EventHandler(this.zaznaczEksportWybranychToolStripMenuItem_Click);
            // 
            // rekordyZaznaczoneDoEksportuToolStripMenuItem
            // 
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("przeliczButonToolStripMenuItem.Image")));
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem.Name = "rekordyZaznaczoneDoEksportuToolStripMenuItem";
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem.Text = "Rekordy zaznaczone do eksportu";
            this.rekordyZaznaczoneDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.rekordyZaznaczoneDoEksportuToolStripMenuItem_Click);
            // 
            // aktualizacjaToolStripMenuItem
            // 
            this.aktualizacjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dokładnaToolStripMenuItem,
            this.przyrostowaToolStripMenuItem,
            this.szybkaToolStripMenuItem});
            this.aktualizacjaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aktualizacjaToolStripMenuItem.Image")));
            this.aktualizacjaToolStripMenuItem.Name = "aktualizacjaToolStripMenuItem";
            this.aktualizacjaToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.aktualizacjaToolStripMenuItem.Text = "Aktualizacja";
            // 
            // dokładnaToolStripMenuItem
            // 
            this.dokładnaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dokładnaToolStripMenuItem.Image")));
            this.dokładnaToolStripMenuItem.Name = "dokładnaToolStripMenuItem";
            this.dokładnaToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.dokładnaToolStripMenuItem.Text = "Dokładna";
            this.dokładnaToolStripMenuItem.Click += new System.EventHandler(this.dokładnaToolStripMenuItem_Click);
            // 
            // przyrostowaToolStripMenuItem
            // 
            this.przyrostowaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("przyrostowaToolStripMenuItem.Image")));
            this.przyrostowaToolStripMenuItem.Name = "przyrostowaToolStripMenuItem";
            this.przyrostowaToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.przyrostowaToolStripMenuItem.Text = "Przyrostowa";
            this.przyrostowaToolStripMenuItem.Click += new System.EventHandler(this.przyrostowaToolStripMenuItem_Click);
            // 
            // szybkaToolStripMenuItem
            // 
            this.szybkaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("szybkaToolStripMenuItem.Image")));
            this.szybkaToolStripMenuItem.Name = "szybkaToolStripMenuItem";
            this.szybkaToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.szybkaToolStripMenuItem.Text = "Szybka";
            this.szybkaToolStripMenuItem.Click += new System.EventHandler(this.szybkaToolStripMenuItem_Click);
            // 
            // sprawdźAtrybutyToolStripMenuItem
            // 
            this.sprawdźAtrybutyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sprawdźAtrybutyToolStripMenuItem.Image")));
            this.sprawdźAtrybutyToolStripMenuItem.Name = "sprawdźAtrybutyToolStripMenuItem";
            this.sprawdźAtrybutyToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.sprawdźAtrybutyToolStripMenuItem.Text = "Sprawdź Atrybuty";
            this.sprawdźAtrybutyToolStripMenuItem.Click += new System.EventHandler(this.sprawdźAtrybutyToolStripMenuItem_Click);
            // 
            // skasujInformacjęOProduktachWSklepieToolStripMenuItem
            // 
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("przeliczButonToolStripMenuItem.Image")));
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem.Name = "skasujInformacjęOProduktachWSklepieToolStripMenuItem";
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem.Text = "Skasuj informację o produktach w sklepie";
            this.skasujInformacjęOProduktachWSklepieToolStripMenuItem.Click += new System.EventHandler(this.skasujInformacjęOProduktachWSklepieToolStripMenuItem_Click);
            // 
            // dodajDaneZPlikuToolStripMenuItem
            // 
            this.dodajDaneZPlikuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajDaneZPlikuToolStripMenuItem.Image")));
            this.dodajDaneZPlikuToolStripMenuItem.Name = "dodajDaneZPlikuToolStripMenuItem";
            this.dodajDaneZPlikuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.dodajDaneZPlikuToolStripMenuItem.Text = "Dodaj dane z pliku";
            this.dodajDaneZPlikuToolStripMenuItem.Click += new System.EventHandler(this.dodajDaneZPlikuToolStripMenuItem_Click);
            // 
            // zapiszDaneDoPlikuToolStripMenuItem
            // 
            this.zapiszDaneDoPlikuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opisToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.eksportNaZamówienieToolStripMenuItem,
            this.opisWybranychToolStripMenuItem});
            this.zapiszDaneDoPlikuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zapiszDaneDoPlikuToolStripMenuItem.Image")));
            this.zapiszDaneDoPlikuToolStripMenuItem.Name = "zapiszDaneDoPlikuToolStripMenuItem";
            this.zapiszDaneDoPlikuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.zapiszDaneDoPlikuToolStripMenuItem.Text = "Zapisz dane do pliku";
            // 
            // opisToolStripMenuItem
            // 
            this.opisToolStripMenuItem.Name = "opisToolStripMenuItem";
            this.opisToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.opisToolStripMenuItem.Text = "Opis";
            this.opisToolStripMenuItem.Click += new System.EventHandler(this.opisToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.exportToolStripMenuItem.Text = "Eksport wszystko";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // eksportNaZamówienieToolStripMenuItem
            // 
            this.eksportNaZamówienieToolStripMenuItem.Name = "eksportNaZamówienieToolStripMenuItem";
            this.eksportNaZamówienieToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.eksportNaZamówienieToolStripMenuItem.Text = "Eksport na zamówienie";
            this.eksportNaZamówienieToolStripMenuItem.Click += new System.EventHandler(this.eksportNaZamówienieToolStripMenuItem_Click);
            // 
            // opisWybranychToolStripMenuItem
            // 
            this.opisWybranychToolStripMenuItem.Name = "opisWybranychToolStripMenuItem";
            this.opisWybranychToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.opisWybranychToolStripMenuItem.Text = "Opis wybranych";
            this.opisWybranychToolStripMenuItem.Click += new System.EventHandler(this.opisWybranychToolStripMenuItem_Click);
            // 
            // dodajObrazkiZFolderuToolStripMenuItem
            // 
            this.dodajObrazkiZFolderuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajObrazkiZFolderuToolStripMenuItem.Image")));
            this.dodajObrazkiZFolderuToolStripMenuItem.Name = "dodajObrazkiZFolderuToolStripMenuItem";
            this.dodajObrazkiZFolderuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.dodajObrazkiZFolderuToolStripMenuItem.Text = "Dodaj obrazki z folderu";
            this.dodajObrazkiZFolderuToolStripMenuItem.Click += new System.EventHandler(this.dodajObrazkiZFolderuToolStripMenuItem_Click);
            // 
            // edytujOpisProduktuToolStripMenuItem
            // 
            this.edytujOpisProduktuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("edytujOpisProduktuToolStripMenuItem.Image")));
            this.edytujOpisProduktuToolStripMenuItem.Name = "edytujOpisProduktuToolStripMenuItem";
            this.edytujOpisProduktuToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.edytujOpisProduktuToolStripMenuItem.Text = "Edytuj opis produktu";
            this.edytujOpisProduktuToolStripMenuItem.Click += new System.EventHandler(this.edytujOpisProduktuToolStripMenuItem_Click);
            // 
            // edytujOpisProduktualternatywnyToolStripMenuItem
            // 
            this.edytujOpisProduktualternatywnyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("edytujOpisProduktualternatywnyToolStripMenuItem.Image")));
            this.edytujOpisProduktualternatywnyToolStripMenuItem.Name = "edytujOpisProduktualternatywnyToolStripMenuItem";
            this.edytujOpisProduktualternatywnyToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.edytujOpisProduktualternatywnyToolStripMenuItem.Text = "Edytuj opis produktu alternatywny";
            this.edytujOpisProduktualternatywnyToolStripMenuItem.Click += new System.EventHandler(this.edytujOpisProduktualternatywnyToolStripMenuItem_Click);
            // 
            // listaKolumnToolStripMenuItem
            // 
            this.listaKolumnToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("listaKolumnToolStripMenuItem.Image")));
            this.listaKolumnToolStripMenuItem.Name = "listaKolumnToolStripMenuItem";
            this.listaKolumnToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.listaKolumnToolStripMenuItem.Text = "Lista kolumn";
            this.listaKolumnToolStripMenuItem.Click += new System.EventHandler(this.listaKolumnToolStripMenuItem_Click);
            // 
            // tsmiCacheShop
            // 
            this.tsmiCacheShop.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCacheShop.Image")));
            this.tsmiCacheShop.Name = "tsmiCacheShop";
            this.tsmiCacheShop.Size = new System.Drawing.Size(296, 26);
            this.tsmiCacheShop.Text = "Wyczyść cache";
            this.tsmiCacheShop.Click += new System.EventHandler(this.tsmiCacheShop_Click);
            // 
            // bWload
            // 
            this.bWload.WorkerReportsProgress = true;
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWload_ProgressChanged);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // bwZaznacz
            // 
            this.bwZaznacz.WorkerReportsProgress = true;
            this.bwZaznacz.WorkerSupportsCancellation = true;
            this.bwZaznacz.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZaznacz_DoWork);
            this.bwZaznacz.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZaznacz_ProgressChanged);
            this.bwZaznacz.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZaznacz_RunWorkerCompleted);
            // 
            // bWimport
            // 
            this.bWimport.WorkerReportsProgress = true;
            this.bWimport.WorkerSupportsCancellation = true;
            this.bWimport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWimport_DoWork);
            this.bWimport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWimport_ProgressChanged);
            this.bWimport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWimport_RunWorkerCompleted);
            // 
            // bwZaznaczRekordy
            // 
            this.bwZaznaczRekordy.WorkerReportsProgress = true;
            this.bwZaznaczRekordy.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZaznaczRekordy_DoWork);
            this.bwZaznaczRekordy.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZaznaczRekordy_ProgressChanged);
            this.bwZaznaczRekordy.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZaznaczRekordy_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tLPpro);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1192, 597);
            this.panel.TabIndex = 2;
            // 
            // tLPpro
            // 
            this.tLPpro.ColumnCount = 3;
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPpro.Controls.Add(this.butExport, 0, 1);
            this.tLPpro.Controls.Add(this.chkPokazRaport, 1, 1);
            this.tLPpro.Controls.Add(this.butPrzerwij, 2, 1);
            this.tLPpro.Controls.Add(this.dGProdukty, 0, 0);
            this.tLPpro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPpro.Location = new System.Drawing.Point(0, 0);
            this.tLPpro.Margin = new System.Windows.Forms.Padding(4);
            this.tLPpro.Name = "tLPpro";
            this.tLPpro.RowCount = 2;
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPpro.Size = new System.Drawing.Size(1192, 597);
            this.tLPpro.TabIndex = 0;
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 544);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 48);
            this.butExport.TabIndex = 3;
            this.butExport.Text = "Importuj dane";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butPrzerwij
            // 
            this.butPrzerwij.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwij.Image")));
            this.butPrzerwij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwij.Location = new System.Drawing.Point(600, 544);
            this.butPrzerwij.Margin = new System.Windows.Forms.Padding(4);
            this.butPrzerwij.Name = "butPrzerwij";
            this.butPrzerwij.Size = new System.Drawing.Size(180, 48);
            this.butPrzerwij.TabIndex = 0;
            this.butPrzerwij.Text = "Zamknij";
            this.butPrzerwij.UseVisualStyleBackColor = true;
            this.butPrzerwij.Click += new System.EventHandler(this.butPrzerwij_Click);
            // 
            // chkPokazRaport
            // 
            this.chkPokazRaport.AutoSize = true;
            this.chkPokazRaport.Checked = false;
            this.chkPokazRaport.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPokazRaport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkPokazRaport.Name = "chkPokazRaport";
            this.chkPokazRaport.Text = "Pokaż raport po eksporcie";
            this.chkPokazRaport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkPokazRaport.TabIndex = 11;
            // 
            // dGProdukty
            // 
            this.dGProdukty.AutoScroll = true;
            this.tLPpro.SetColumnSpan(this.dGProdukty, 3);
            this.dGProdukty.ContextMenuStrip = this.contextMenuStrip1;
            this.dGProdukty.Controls.Add(this.radWaitingBar1);
            this.dGProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGProdukty.Location = new System.Drawing.Point(4, 4);
            this.dGProdukty.Margin = new System.Windows.Forms.Padding(4);
            // 
            // dGProdukty
            // 
            this.dGProdukty.MasterTemplate.AllowAddNewRow = false;
            this.dGProdukty.MasterTemplate.AllowCellContextMenu = false;
            this.dGProdukty.MasterTemplate.AllowColumnChooser = false;
            this.dGProdukty.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGProdukty.MasterTemplate.AllowDeleteRow = false;
            this.dGProdukty.MasterTemplate.AllowDragToGroup = false;
            this.dGProdukty.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "ZAZNACZONY";
            gridViewCheckBoxColumn1.HeaderText = "Zaznaczony";
            gridViewCheckBoxColumn1.Name = "ZAZNACZONY";
            gridViewCheckBoxColumn1.Width = 90;
            gridViewCheckBoxColumn2.FieldName = "EKSPORTINIEKSPORT";
            gridViewCheckBoxColumn2.HeaderText = "Eksport in eksport";
            gridViewCheckBoxColumn2.Name = "EKSPORTINIEKSPORT";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn2.Width = 90;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "ID_TOWARU";
            gridViewTextBoxColumn1.HeaderText = "Kod w systemie";
            gridViewTextBoxColumn1.Name = "ID_TOWARU";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 90;
            gridViewTextBoxColumn2.DataType = typeof(int);
            gridViewTextBoxColumn2.FieldName = "KodProduktu";
            gridViewTextBoxColumn2.HeaderText = "Kod";
            gridViewTextBoxColumn2.Name = "KodProduktu";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 90;
            gridViewTextBoxColumn3.DataType = typeof(int);
            gridViewTextBoxColumn3.FieldName = "SzukajKodProduktu";
            gridViewTextBoxColumn3.HeaderText = "Szukaj";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "SzukajKodProduktu";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 90;
            gridViewTextBoxColumn4.FieldName = "KodDostawcy";
            gridViewTextBoxColumn4.HeaderText = "Kod producenta";
            gridViewTextBoxColumn4.Name = "KodDostawcy";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 120;
            gridViewTextBoxColumn5.FieldName = "SWP";
            gridViewTextBoxColumn5.HeaderText = "SWP";
            gridViewTextBoxColumn5.Name = "SWP";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 120;
            gridViewTextBoxColumn6.FieldName = "ASORTYMENT";
            gridViewTextBoxColumn6.HeaderText = "Producent";
            gridViewTextBoxColumn6.Name = "ASORTYMENT";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 135;
            gridViewTextBoxColumn7.FieldName = "ID_KONTRAHENTA";
            gridViewTextBoxColumn7.HeaderText = "Symbol";
            gridViewTextBoxColumn7.Name = "ID_KONTRAHENTA";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 120;
            gridViewTextBoxColumn8.FieldName = "SKP";
            gridViewTextBoxColumn8.HeaderText = "SKP";
            gridViewTextBoxColumn8.Name = "SKP";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 135;
            gridViewTextBoxColumn9.FieldName = "NAZWA_TOWARU";
            gridViewTextBoxColumn9.HeaderText = "Nazwa";
            gridViewTextBoxColumn9.Name = "NAZWA_TOWARU";
            gridViewTextBoxColumn9.Width = 250;
            gridViewTextBoxColumn10.FieldName = "Status";
            gridViewTextBoxColumn10.HeaderText = "Status";
            gridViewTextBoxColumn10.Name = "Status";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 120;
            gridViewTextBoxColumn11.FieldName = "ID_GRUPY";
            gridViewTextBoxColumn11.HeaderText = "Grupa w sklepie";
            gridViewTextBoxColumn11.Name = "ID_GRUPY";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 120;
            gridViewTextBoxColumn12.FieldName = "ID_GRUPY_PARENT";
            gridViewTextBoxColumn12.HeaderText = "Poziom 0";
            gridViewTextBoxColumn12.IsVisible = false;
            gridViewTextBoxColumn12.Name = "ID_GRUPY_PARENT";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 120;
            gridViewTextBoxColumn13.FieldName = "Sciezka";
            gridViewTextBoxColumn13.HeaderText = "Ścieżka w magazynie";
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.Name = "Sciezka";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 120;
            gridViewTextBoxColumn14.FieldName = "PoziomKategoria";
            gridViewTextBoxColumn14.HeaderText = "O czym wybrane";
            gridViewTextBoxColumn14.IsVisible = false;
            gridViewTextBoxColumn14.Name = "PoziomKategoria";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 120;
            gridViewTextBoxColumn15.FieldName = "WybierzPoziom";
            gridViewTextBoxColumn15.HeaderText = "Wybrany poziom";
            gridViewTextBoxColumn15.Name = "WybierzPoziom";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 120;
            gridViewTextBoxColumn16.FieldName = "Poziom0";
            gridViewTextBoxColumn16.HeaderText = "Poziom 0";
            gridViewTextBoxColumn16.Name = "Poziom0";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 120;
            gridViewTextBoxColumn17.FieldName = "Poziom1";
            gridViewTextBoxColumn17.HeaderText = "Poziom 1";
            gridViewTextBoxColumn17.IsVisible = false;
            gridViewTextBoxColumn17.Name = "Poziom1";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 120;
            gridViewTextBoxColumn18.FieldName = "DostepneDo";
            gridViewTextBoxColumn18.HeaderText = "Dostępne do";
            gridViewTextBoxColumn18.IsVisible = false;
            gridViewTextBoxColumn18.Name = "DostepneDo";
            gridViewTextBoxColumn18.Width = 120;
            gridViewTextBoxColumn19.FieldName = "CenaPriorytet";
            gridViewTextBoxColumn19.HeaderText = "Cena priorytet";
            gridViewTextBoxColumn19.IsVisible = false;
            gridViewTextBoxColumn19.Name = "CenaPriorytet";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.Width = 120;
            gridViewDecimalColumn1.FieldName = "GOS_ILOSC";
            gridViewDecimalColumn1.HeaderText = "Stan sklep";
            gridViewDecimalColumn1.Name = "GOS_ILOSC";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 90;
            gridViewDecimalColumn2.FieldName = "STA_ILOSC";
            gridViewDecimalColumn2.HeaderText = "Stan sklep zdalny";
            gridViewDecimalColumn2.IsVisible = false;
            gridViewDecimalColumn2.Name = "STA_ILOSC";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 125;
            gridViewDecimalColumn3.FieldName = "Rozniaca";
            gridViewDecimalColumn3.HeaderText = "Różniąca";
            gridViewDecimalColumn3.IsVisible = false;
            gridViewDecimalColumn3.Name = "Rozniaca";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 120;
            gridViewDecimalColumn4.FieldName = "STAN";
            gridViewDecimalColumn4.HeaderText = "Stan";
            gridViewDecimalColumn4.IsVisible = false;
            gridViewDecimalColumn4.Name = "STAN";
            gridViewDecimalColumn4.ReadOnly = true;
            gridViewDecimalColumn4.Width = 120;
            gridViewDecimalColumn5.FieldName = "STAN_REKLAMOWANY";
            gridViewDecimalColumn5.HeaderText = "Stan reklamowany";
            gridViewDecimalColumn5.Name = "STAN_REKLAMOWANY";
            gridViewDecimalColumn5.ReadOnly = true;
            gridViewDecimalColumn5.Width = 120;
            gridViewDecimalColumn6.FieldName = "STAN_NIEDOSTEPNY";
            gridViewDecimalColumn6.HeaderText = "Stan niedostępny";
            gridViewDecimalColumn6.IsVisible = false;
            gridViewDecimalColumn6.Name = "STAN_NIEDOSTEPNY";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.Width = 120;
            gridViewDecimalColumn7.FieldName = "STAN_ZARESERWOWNAY";
            gridViewDecimalColumn7.HeaderText = "Stan zarezerwowany";
            gridViewDecimalColumn7.Name = "STAN_ZARESERWOWNAY";
            gridViewDecimalColumn7.ReadOnly = true;
            gridViewDecimalColumn7.Width = 125;
            gridViewDecimalColumn8.FieldName = "NIEDOBOR";
            gridViewDecimalColumn8.HeaderText = "Niedobór";
            gridViewDecimalColumn8.IsVisible = false;
            gridViewDecimalColumn8.Name = "NIEDOBOR";
            gridViewDecimalColumn8.ReadOnly = true;
            gridViewDecimalColumn8.Width = 125;
            gridViewDecimalColumn9.FieldName = "DOSTAWA";
            gridViewDecimalColumn9.HeaderText = "Dostawa";
            gridViewDecimalColumn9.Name = "DOSTAWA";
            gridViewDecimalColumn9.Width = 125;
            gridViewDecimalColumn10.FieldName = "ZAMOWIENIE";
            gridViewDecimalColumn10.HeaderText = "Zamówienie";
            gridViewDecimalColumn10.IsVisible = false;
            gridViewDecimalColumn10.Name = "ZAMOWIENIE";
            gridViewDecimalColumn10.ReadOnly = true;
            gridViewDecimalColumn10.Width = 150;
            gridViewDecimalColumn11.FieldName = "MAGAZYN_SKLEP";
            gridViewDecimalColumn11.HeaderText = "Magazyn_Sklep";
            gridViewDecimalColumn11.IsVisible = false;
            gridViewDecimalColumn11.Name = "MAGAZYN_SKLEP";
            gridViewDecimalColumn11.Width = 150;
            gridViewDecimalColumn12.FieldName = "MAGAZYN_SKLEP_2";
            gridViewDecimalColumn12.HeaderText = "Magazyn_Sklep_v2";
            gridViewDecimalColumn12.IsVisible = false;
            gridViewDecimalColumn12.Name = "MAGAZYN_SKLEP_2";
            gridViewDecimalColumn12.ReadOnly = true;
            gridViewDecimalColumn12.Width = 150;
            gridViewDecimalColumn13.FieldName = "MAGAZYN_SKLEP_3";
            gridViewDecimalColumn13.HeaderText = "Magazyn_FBA";
            gridViewDecimalColumn13.IsVisible = false;
            gridViewDecimalColumn13.Name = "MAGAZYN_SKLEP_3";
            gridViewDecimalColumn13.ReadOnly = true;
            gridViewDecimalColumn13.Width = 150;
            gridViewDecimalColumn14.FieldName = "MAGAZYN_SKLEP_4";
            gridViewDecimalColumn14.HeaderText = "Stan sklep 4";
            gridViewDecimalColumn14.IsVisible = false;
            gridViewDecimalColumn14.Name = "MAGAZYN_SKLEP_4";
            gridViewDecimalColumn14.ReadOnly = true;
            gridViewDecimalColumn14.Width = 150;
            gridViewDecimalColumn15.FieldName = "MAGAZYN_HUB";
            gridViewDecimalColumn15.HeaderText = "Magazyn_HUB";
            gridViewDecimalColumn15.IsVisible = false;
            gridViewDecimalColumn15.Name = "MAGAZYN_HUB";
            gridViewDecimalColumn15.ReadOnly = true;
            gridViewDecimalColumn15.Width = 150;
            gridViewDecimalColumn16.FieldName = "PRODUKCJA";
            gridViewDecimalColumn16.HeaderText = "Produkcja (zasyp)";
            gridViewDecimalColumn16.IsVisible = false;
            gridViewDecimalColumn16.Name = "PRODUKCJA";
            gridViewDecimalColumn16.ReadOnly = true;
            gridViewDecimalColumn16.Width = 150;
            gridViewDecimalColumn17.FieldName = "ILOSC_ZLEC_PRODUKCJA";
            gridViewDecimalColumn17.HeaderText = "Produkcja (partie)";
            gridViewDecimalColumn17.IsVisible = false;
            gridViewDecimalColumn17.Name = "ILOSC_ZLEC_PRODUKCJA";
            gridViewDecimalColumn17.ReadOnly = true;
            gridViewDecimalColumn17.Width = 150;
            gridViewDecimalColumn18.FieldName = "WARTOSC";
            gridViewDecimalColumn18.HeaderText = "Wartość";
            gridViewDecimalColumn18.IsVisible = false;
            gridViewDecimalColumn18.Name = "WARTOSC";
            gridViewDecimalColumn18.ReadOnly = true;
            gridViewDecimalColumn18.Width = 150;
            gridViewDecimalColumn19.FieldName = "WARTOSC_WG_CEN_ZAKUPU";
            gridViewDecimalColumn19.HeaderText = "Wartość wg cen zakupu";
            gridViewDecimalColumn19.IsVisible = false;
            gridViewDecimalColumn19.Name = "WARTOSC_WG_CEN_ZAKUPU";
            gridViewDecimalColumn19.ReadOnly = true;
            gridViewDecimalColumn19.Width = 150;
            gridViewDecimalColumn20.FieldName = "UNIEDOSTEPNIENIE";
            gridViewDecimalColumn20.HeaderText = "Unieniedostępnienie";
            gridViewDecimalColumn20.IsVisible = false;
            gridViewDecimalColumn20.Name = "UNIEDOSTEPNIENIE";
            gridViewDecimalColumn20.ReadOnly = true;
            gridViewDecimalColumn20.Width = 150;
            gridViewDecimalColumn21.FieldName = "UNIEDOSTEPNIENIE_BCKP";
            gridViewDecimalColumn21.HeaderText = "Unieniedostępnienie BCKP";
            gridViewDecimalColumn21.IsVisible = false;
            gridViewDecimalColumn21.Name = "UNIEDOSTEPNIENIE_BCKP";
            gridViewDecimalColumn21.ReadOnly = true;
            gridViewDecimalColumn21.Width = 150;
            gridViewDecimalColumn22.FieldName = "ILOSC_WOLNA";
            gridViewDecimalColumn22.HeaderText = "Ilość wolna";
            gridViewDecimalColumn22.IsVisible = false;
            gridViewDecimalColumn22.Name = "ILOSC_WOLNA";
            gridViewDecimalColumn22.ReadOnly = true;
            gridViewDecimalColumn22.Width = 150;
            gridViewDecimalColumn23.FieldName = "ILOSC_ZAREZEROWANA_ISSUE";
            gridViewDecimalColumn23.HeaderText = "Ilość zarezerwowana issue";
            gridViewDecimalColumn23.IsVisible = false;
            gridViewDecimalColumn23.Name = "ILOSC_ZAREZEROWANA_ISSUE";
            gridViewDecimalColumn23.ReadOnly = true;
            gridViewDecimalColumn23.Width = 150;
            gridViewCheckBoxColumn3.FieldName = "PowrotMagazyn";
            gridViewCheckBoxColumn3.HeaderText = "Zwrot na magazyn";
            gridViewCheckBoxColumn3.Name = "PowrotMagazyn";
            gridViewCheckBoxColumn3.ReadOnly = true;
            gridViewCheckBoxColumn3.Width = 90;
            gridViewDecimalColumn24.FieldName = "ILOSC_URWANA_ZTM";
            gridViewDecimalColumn24.HeaderText = "Ilość urwana ZTM";
            gridViewDecimalColumn24.IsVisible = false;
            gridViewDecimalColumn24.Name = "ILOSC_URWANA_ZTM";
            gridViewDecimalColumn24.ReadOnly = true;
            gridViewDecimalColumn24.Width = 120;
            gridViewDecimalColumn25.FieldName = "StanKasowanie";
            gridViewDecimalColumn25.HeaderText = "Stan kasowanie";
            gridViewDecimalColumn25.Name = "StanKasowanie";
            gridViewDecimalColumn25.ReadOnly = true;
            gridViewDecimalColumn25.Width = 120;
            gridViewCheckBoxColumn4.FieldName = "Dostepny";
            gridViewCheckBoxColumn4.HeaderText = "Dostępne";
            gridViewCheckBoxColumn4.IsVisible = false;
            gridViewCheckBoxColumn4.Name = "Inwestycja";
            gridViewCheckBoxColumn4.ReadOnly = true;
            gridViewCheckBoxColumn4.Width = 120;
            gridViewDecimalColumn26.FieldName = "ILOSC_SPRZEDANA";
            gridViewDecimalColumn26.HeaderText = "Ilość sprzedana";
            gridViewDecimalColumn26.IsVisible = false;
            gridViewDecimalColumn26.Name = "ILOSC_SPRZEDANA";
            gridViewDecimalColumn26.ReadOnly = true;
            gridViewDecimalColumn26.Width = 150;
            gridViewDecimalColumn27.FieldName = "ILOSC_W_ODZYSKU";
            gridViewDecimalColumn27.HeaderText = "Ilość w odzysku";
            gridViewDecimalColumn27.IsVisible = false;
            gridViewDecimalColumn27.Name = "ILOSC_W_ODZYSKU";
            gridViewDecimalColumn27.ReadOnly = true;
            gridViewDecimalColumn27.Width = 150;
            gridViewDecimalColumn28.FieldName = "SN_ILOSC";
            gridViewDecimalColumn28.HeaderText = "Ilość na serisch numberach";
            gridViewDecimalColumn28.IsVisible = false;
            gridViewDecimalColumn28.Name = "SN_ILOSC";
            gridViewDecimalColumn28.ReadOnly = true;
            gridViewDecimalColumn28.Width = 150;
            gridViewDecimalColumn29.FieldName = "BlokadaReorder";
            gridViewDecimalColumn29.HeaderText = "Blokada reorder";
            gridViewDecimalColumn29.Name = "BlokadaReorder";
            gridViewDecimalColumn29.ReadOnly = true;
            gridViewDecimalColumn29.Width = 150;
            gridViewDecimalColumn30.FieldName = "StanMagazynu";
            gridViewDecimalColumn30.HeaderText = "Stan magazynu";
            gridViewDecimalColumn30.Name = "StanMagazynu";
            gridViewDecimalColumn30.ReadOnly = true;
            gridViewDecimalColumn30.Width = 90;
            gridViewDecimalColumn31.DecimalPlaces = 0;
            gridViewDecimalColumn31.FieldName = "RABAT_KWOTA";
            gridViewDecimalColumn31.HeaderText = "RABAT_KWOTA";
            gridViewDecimalColumn31.Name = "RABAT_KWOTA";
            gridViewDecimalColumn31.ReadOnly = true;
            gridViewDecimalColumn31.Width = 90;
            gridViewDecimalColumn32.FieldName = "Waga";
            gridViewDecimalColumn32.HeaderText = "Waga";
            gridViewDecimalColumn32.MaxWidth = 110;
            gridViewDecimalColumn32.MinWidth = 110;
            gridViewDecimalColumn32.Name = "Waga";
            gridViewDecimalColumn32.ReadOnly = true;
            gridViewDecimalColumn32.Width = 110;
            gridViewTextBoxColumn20.FieldName = "Kod2";
            gridViewTextBoxColumn20.HeaderText = "Kod 2";
            gridViewTextBoxColumn20.IsVisible = false;
            gridViewTextBoxColumn20.Name = "Kod2";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.Width = 90;
            gridViewTextBoxColumn21.FieldName = "Cena_Sprzedazy_Specjalna";
            gridViewTextBoxColumn21.HeaderText = "Cena_Sprzedazy_Specjalna";
            gridViewTextBoxColumn21.MaxWidth = 110;
            gridViewTextBoxColumn21.MinWidth = 110;
            gridViewTextBoxColumn21.Name = "Cena_Sprzedazy_Specjalna";
            gridViewTextBoxColumn21.ReadOnly = true;
            gridViewTextBoxColumn21.Width = 110;
            gridViewTextBoxColumn22.FieldName = "Blokada";
            gridViewTextBoxColumn22.HeaderText = "Opis 2";
            gridViewTextBoxColumn22.IsVisible = false;
            gridViewTextBoxColumn22.Name = "Blokada";
            gridViewTextBoxColumn22.ReadOnly = true;
            gridViewTextBoxColumn22.Width = 100;
            gridViewTextBoxColumn23.FieldName = "MetkiECN_Cennik";
            gridViewTextBoxColumn23.HeaderText = "MetkiECN_Cennik";
            gridViewTextBoxColumn23.Name = "MetkiECN_Cennik";
            gridViewTextBoxColumn23.ReadOnly = true;
            gridViewTextBoxColumn23.Width = 120;
            gridViewCheckBoxColumn5.FieldName = "EAN";
            gridViewCheckBoxColumn5.HeaderText = "Eksport na sklep poprzez EAN(Nr katalogowy).";
            gridViewCheckBoxColumn5.Name = "EAN";
            gridViewCheckBoxColumn5.ReadOnly = true;
            gridViewDateTimeColumn1.FieldName = "DataProdukcjiSTART";
            gridViewDateTimeColumn1.HeaderText = "Data produkcji Start";
            gridViewDateTimeColumn1.MinWidth = 80;
            gridViewDateTimeColumn1.Name = "DataProdukcjiSTART";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 125;
            gridViewDateTimeColumn2.FieldName = "DataProdukcjiSTOP";
            gridViewDateTimeColumn2.HeaderText = "Data produkcji Stop";
            gridViewDateTimeColumn2.Name = "DataProdukcjiSTOP";
            gridViewDateTimeColumn2.ReadOnly = true;
            gridViewDateTimeColumn2.Width = 150;
            gridViewDateTimeColumn3.FieldName = "DataModyfikacjiErpDlaWybranych";
            gridViewDateTimeColumn3.HeaderText = "Modyfikacja ERP";
            gridViewDateTimeColumn3.IsVisible = false;
            gridViewDateTimeColumn3.Name = "DataModyfikacjiErpDlaWybranych";
            gridViewDateTimeColumn3.ReadOnly = true;
            gridViewDateTimeColumn3.Width = 150;
            gridViewCheckBoxColumn6.FieldName = "Zmodyfikowany";
            gridViewCheckBoxColumn6.HeaderText = "Zmodyfikowany";
            gridViewCheckBoxColumn6.IsVisible = false;
            gridViewCheckBoxColumn6.Name = "Zmodyfikowany";
            gridViewCheckBoxColumn6.ReadOnly = true;
            gridViewCheckBoxColumn6.Width = 90;
            gridViewCheckBoxColumn7.FieldName = "ZmodyfikowanyCzyAktualny";
            gridViewCheckBoxColumn7.HeaderText = "Aktualny";
            gridViewCheckBoxColumn7.IsVisible = false;
            gridViewCheckBoxColumn7.Name = "ZmodyfikowanyCzyAktualny";
            gridViewCheckBoxColumn7.ReadOnly = true;
            gridViewCheckBoxColumn7.Width = 90;
            gridViewCheckBoxColumn8.FieldName = "DataModyfikacjiEmoAktualny";
            gridViewCheckBoxColumn8.HeaderText = "Data modyfikacji emo aktualny";
            gridViewCheckBoxColumn8.IsVisible = false;
            gridViewCheckBoxColumn8.Name = "DataModyfikacjiEmoAktualny";
            gridViewCheckBoxColumn8.ReadOnly = true;
            gridViewCheckBoxColumn8.Width = 90;
            gridViewCheckBoxColumn9.FieldName = "DataModyfikacjiErpAktualny";
            gridViewCheckBoxColumn9.HeaderText = "Data modyfikacji ERP aktualny";
            gridViewCheckBoxColumn9.IsVisible = false;
            gridViewCheckBoxColumn9.Name = "DataModyfikacjiErpAktualny";
            gridViewCheckBoxColumn9.ReadOnly = true;
            gridViewCheckBoxColumn9.Width = 90;
            gridViewTextBoxColumn24.FieldName = "ID_PODGRUPA";
            gridViewTextBoxColumn24.HeaderText = "Id_Podgrupa";
            gridViewTextBoxColumn24.IsVisible = false;
            gridViewTextBoxColumn24.Name = "ID_PODGRUPA";
            gridViewTextBoxColumn24.ReadOnly = true;
            gridViewTextBoxColumn24.Width = 90;
            gridViewCheckBoxColumn10.FieldName = "Promocja";
            gridViewCheckBoxColumn10.HeaderText = "Promocja";
            gridViewCheckBoxColumn10.IsVisible = false;
            gridViewCheckBoxColumn10.Name = "Promocja";
            gridViewCheckBoxColumn10.ReadOnly = true;
            gridViewCheckBoxColumn10.Width = 90;
            gridViewTextBoxColumn25.FieldName = "Cena_Sprzedazy_Promocja";
            gridViewTextBoxColumn25.HeaderText = "Cena promocji";
            gridViewTextBoxColumn25.IsVisible = false;
            gridViewTextBoxColumn25.Name = "Cena_Sprzedazy_Promocja";
            gridViewTextBoxColumn25.ReadOnly = true;
            gridViewTextBoxColumn25.Width = 120;
            gridViewTextBoxColumn26.FieldName = "Cena_Sprzedazy";
            gridViewTextBoxColumn26.HeaderText = "Cena sprzedaży";
            gridViewTextBoxColumn26.IsVisible = false;
            gridViewTextBoxColumn26.Name = "Cena_Sprzedazy";
            gridViewTextBoxColumn26.ReadOnly = true;
            gridViewTextBoxColumn26.Width = 120;
            gridViewTextBoxColumn27.FieldName = "Cena_Zakupu";
            gridViewTextBoxColumn27.HeaderText = "Cena zakupu";
            gridViewTextBoxColumn27.IsVisible = false;
            gridViewTextBoxColumn27.Name = "Cena_Zakupu";
            gridViewTextBoxColumn27.ReadOnly = true;
            gridViewTextBoxColumn27.Width = 120;
            gridViewTextBoxColumn28.FieldName = "Podatek_Vat";
            gridViewTextBoxColumn28.HeaderText = "Podatek vat";
            gridViewTextBoxColumn28.IsVisible = false;
            gridViewTextBoxColumn28.Name = "Podatek_Vat";
            gridViewTextBoxColumn28.ReadOnly = true;
            gridViewTextBoxColumn28.Width = 250;
            gridViewTextBoxColumn29.FieldName = "RABAT_PROCENT";
            gridViewTextBoxColumn29.HeaderText = "Rabat procent";
            gridViewTextBoxColumn29.Name = "RABAT_PROCENT";
            gridViewTextBoxColumn29.ReadOnly = true;
            gridViewTextBoxColumn29.Width = 90;
            gridViewTextBoxColumn30.FieldName = "Ilość_W_Opakowaniu";
            gridViewTextBoxColumn30.HeaderText = "Ilość w opakowaniu";
            gridViewTextBoxColumn30.IsVisible = false;
            gridViewTextBoxColumn30.Name = "Ilość_W_Opakowaniu";
            gridViewTextBoxColumn30.ReadOnly = true;
            gridViewTextBoxColumn30.Width = 150;
            gridViewDateTimeColumn4.FieldName = "DataModyfikacjiErpDlaWszystkich";
            gridViewDateTimeColumn4.HeaderText = "Data modyfikacji ERP całości";
            gridViewDateTimeColumn4.IsVisible = false;
            gridViewDateTimeColumn4.Name = "DataModyfikacjiErpDlaWszystkich";
            gridViewDateTimeColumn4.ReadOnly = true;
            gridViewDateTimeColumn4.Width = 120;
            gridViewTextBoxColumn31.FieldName = "Widoczne_Sieciowo";
            gridViewTextBoxColumn31.HeaderText = "Widoczne sieciowo";
            gridViewTextBoxColumn31.IsVisible = false;
            gridViewTextBoxColumn31.Name = "Widoczne_Sieciowo";
            gridViewTextBoxColumn31.ReadOnly = true;
            gridViewTextBoxColumn31.Width = 150;
            gridViewTextBoxColumn32.FieldName = "PodstawowaJednostkaMiaryTowaru";
            gridViewTextBoxColumn32.HeaderText = "Podstawowa Jednostka Miary Towaru";
            gridViewTextBoxColumn32.IsVisible = false;
            gridViewTextBoxColumn32.Name = "PodstawowaJednostkaMiaryTowaru";
            gridViewTextBoxColumn32.ReadOnly = true;
            gridViewTextBoxColumn32.Width = 120;
            gridViewTextBoxColumn33.FieldName = "Pomin_Automatyczne_Zmiany_Stanow";
            gridViewTextBoxColumn33.HeaderText = "Pomiń automatyczne zmiany stanów";
            gridViewTextBoxColumn33.IsVisible = false;
            gridViewTextBoxColumn33.Name = "Pomin_Automatyczne_Zmiany_Stanow";
            gridViewTextBoxColumn33.ReadOnly = true;
            gridViewTextBoxColumn33.Width = 150;
            gridViewTextBoxColumn34.FieldName = "ZWP_KontoUzyskanePrzychody";
            gridViewTextBoxColumn34.HeaderText = "Konto ZWP_UzyskanePrzychody";
            gridViewTextBoxColumn34.IsVisible = false;
            gridViewTextBoxColumn34.Name = "ZWP_KontoUzyskanePrzychody";
            gridViewTextBoxColumn34.ReadOnly = true;
            gridViewTextBoxColumn34.Width = 150;
            gridViewTextBoxColumn35.FieldName = "ZWP_KontoZapasy";
            gridViewTextBoxColumn35.HeaderText = "Konto ZWP_Zapasy";
            gridViewTextBoxColumn35.IsVisible = false;
            gridViewTextBoxColumn35.Name = "ZWP_KontoZapasy";
            gridViewTextBoxColumn35.ReadOnly = true;
            gridViewTextBoxColumn35.Width = 120;
            gridViewTextBoxColumn36.FieldName = "ZWP_Procent";
            gridViewTextBoxColumn36.HeaderText = "Procent ZWP";
            gridViewTextBoxColumn36.IsVisible = false;
            gridViewTextBoxColumn36.Name = "ZWP_Procent";
            gridViewTextBoxColumn36.ReadOnly = true;
            gridViewTextBoxColumn36.Width = 110;
            gridViewTextBoxColumn37.FieldName = "MetkiECN_AutomatycznieWyslane";
            gridViewTextBoxColumn37.HeaderText = "MetkiECN_AutomatycznieWyslane";
            gridViewTextBoxColumn37.IsVisible = false;
            gridViewTextBoxColumn37.Name = "MetkiECN_AutomatycznieWyslane";
            gridViewTextBoxColumn37.ReadOnly = true;
            gridViewTextBoxColumn37.Width = 110;
            gridViewTextBoxColumn38.FieldName = "MetkaCenowaECNDok";
            gridViewTextBoxColumn38.HeaderText = "MetkaCenowaECNDok";
            gridViewTextBoxColumn38.IsVisible = false;
            gridViewTextBoxColumn38.Name = "MetkaCenowaECNDok";
            gridViewTextBoxColumn38.ReadOnly = true;
            gridViewTextBoxColumn38.Width = 110;
            gridViewTextBoxColumn39.FieldName = "MetkiECN_SposobWysylkiDok";
            gridViewTextBoxColumn39.HeaderText = "MetkiECN_SposobWysylkiDok";
            gridViewTextBoxColumn39.IsVisible = false;
            gridViewTextBoxColumn39.Name = "MetkiECN_SposobWysylkiDok";
            gridViewTextBoxColumn39.ReadOnly = true;
            gridViewTextBoxColumn39.Width = 110;
            gridViewTextBoxColumn40.FieldName = "MetkiECN_DataWyslaniaDok";
            gridViewTextBoxColumn40.HeaderText = "MetkiECN_DataWyslaniaDok";
            gridViewTextBoxColumn40.IsVisible = false;
            gridViewTextBoxColumn40.Name = "MetkiECN_DataWyslaniaDok";
            gridViewTextBoxColumn40.ReadOnly = true;
            gridViewTextBoxColumn40.Width = 120;
            gridViewTextBoxColumn41.FieldName = "MetkiECN_DataModyfikacji";
            gridViewTextBoxColumn41.HeaderText = "MetkiECN_DataModyfikacji";
            gridViewTextBoxColumn41.IsVisible = false;
            gridViewTextBoxColumn41.Name = "MetkiECN_DataModyfikacji";
            gridViewTextBoxColumn41.ReadOnly = true;
            gridViewTextBoxColumn41.Width = 110;
            gridViewTextBoxColumn42.FieldName = "MetkiECN_DokumentyHandlowe";
            gridViewTextBoxColumn42.HeaderText = "MetkiECN_DokumentyHandlowe";
            gridViewTextBoxColumn42.IsVisible = false;
            gridViewTextBoxColumn42.Name = "MetkiECN_DokumentyHandlowe";
            gridViewTextBoxColumn42.ReadOnly = true;
            gridViewTextBoxColumn42.Width = 90;
            gridViewTextBoxColumn43.FieldName = "MetkiECN_UstalonaRecznieRegula";
            gridViewTextBoxColumn43.HeaderText = "MetkiECN_UstalonaRecznieRegula";
            gridViewTextBoxColumn43.Name = "MetkiECN_UstalonaRecznieRegula";
            gridViewTextBoxColumn43.ReadOnly = true;
            gridViewTextBoxColumn43.Width = 120;
            gridViewTextBoxColumn44.FieldName = "GOS_TEMP_ILOSC";
            gridViewTextBoxColumn44.HeaderText = "GOS_TEMP_ILOSC";
            gridViewTextBoxColumn44.IsVisible = false;
            gridViewTextBoxColumn44.Name = "GOS_TEMP_ILOSC";
            gridViewTextBoxColumn44.ReadOnly = true;
            gridViewTextBoxColumn44.Width = 100;
            gridViewTextBoxColumn45.FieldName = "GOS_LAST_CLEARANCE_DATE";
            gridViewTextBoxColumn45.HeaderText = "GOS_LAST_CLEARANCE_DATE";
            gridViewTextBoxColumn45.IsVisible = false;
            gridViewTextBoxColumn45.Name = "GOS_LAST_CLEARANCE_DATE";
            gridViewTextBoxColumn45.ReadOnly = true;
            gridViewTextBoxColumn45.Width = 100;
            gridViewTextBoxColumn46.DataType = typeof(decimal);
            gridViewTextBoxColumn46.FieldName = "X1_Level";
            gridViewTextBoxColumn46.HeaderText = "Grupa_VAT";
            gridViewTextBoxColumn46.IsVisible = false;
            gridViewTextBoxColumn46.Name = "X1_Level";
            gridViewTextBoxColumn46.ReadOnly = true;
            gridViewTextBoxColumn46.Width = 90;
            gridViewTextBoxColumn47.DataType = typeof(decimal);
            gridViewTextBoxColumn47.FieldName = "X2_Level";
            gridViewTextBoxColumn47.HeaderText = "X2_Level";
            gridViewTextBoxColumn47.IsVisible = false;
            gridViewTextBoxColumn47.Name = "X2_Level";
            gridViewTextBoxColumn47.ReadOnly = true;
            gridViewTextBoxColumn47.Width = 90;
            gridViewTextBoxColumn48.FieldName = "X3_Level";
            gridViewTextBoxColumn48.HeaderText = "X3_Level";
            gridViewTextBoxColumn48.IsVisible = false;
            gridViewTextBoxColumn48.Name = "X3_Level";
            gridViewTextBoxColumn48.ReadOnly = true;
            gridViewTextBoxColumn48.Width = 90;
            gridViewCheckBoxColumn11.FieldName = "ProduktyDostepneTerminowo";
            gridViewCheckBoxColumn11.HeaderText = "Produkty dostępne terminowo";
            gridViewCheckBoxColumn11.Name = "ProduktyDostepneTerminowo";
            gridViewCheckBoxColumn11.ReadOnly = true;
            gridViewCheckBoxColumn11.Width = 90;
            gridViewTextBoxColumn49.DataType = typeof(int);
            gridViewTextBoxColumn49.FieldName = "KODYPLIKU";
            gridViewTextBoxColumn49.HeaderText = "Linia produktu";
            gridViewTextBoxColumn49.IsVisible = false;
            gridViewTextBoxColumn49.Name = "KODYPLIKU";
            gridViewTextBoxColumn49.ReadOnly = true;
            gridViewTextBoxColumn49.Width = 90;
            gridViewDecimalColumn33.DataType = typeof(long);
            gridViewDecimalColumn33.DecimalPlaces = 0;
            gridViewDecimalColumn33.FieldName = "IDEntry";
            gridViewDecimalColumn33.HeaderText = "ID towaru";
            gridViewDecimalColumn33.Name = "IDEntry";
            gridViewDecimalColumn33.Width = 115;
            gridViewDecimalColumn34.DataType = typeof(long);
            gridViewDecimalColumn34.DecimalPlaces = 0;
            gridViewDecimalColumn34.FieldName = "IDEntryAlternate";
            gridViewDecimalColumn34.HeaderText = "ID_Towaru_Rozszerzone";
            gridViewDecimalColumn34.Name = "IDEntryAlternate";
            gridViewDecimalColumn34.Width = 110;
            gridViewTextBoxColumn50.FieldName = "Gabaryt";
            gridViewTextBoxColumn50.HeaderText = "Gabaryt";
            gridViewTextBoxColumn50.IsVisible = false;
            gridViewTextBoxColumn50.Name = "Gabaryt";
            gridViewTextBoxColumn50.ReadOnly = true;
            gridViewTextBoxColumn50.Width = 110;
            gridViewDateTimeColumn5.FieldName = "DATA_OSTATNIEGO_RUCHU";
            gridViewDateTimeColumn5.HeaderText = "Data ostatniego ruchu";
            gridViewDateTimeColumn5.Name = "DATA_OSTATNIEGO_RUCHU";
            gridViewDateTimeColumn5.ReadOnly = true;
            gridViewDateTimeColumn5.Width = 120;
            gridViewDecimalColumn35.FieldName = "Dlugosc";
            gridViewDecimalColumn35.HeaderText = "Długość";
            gridViewDecimalColumn35.Name = "Dlugosc";
            gridViewDecimalColumn35.ReadOnly = true;
            gridViewDecimalColumn35.Width = 110;
            gridViewDecimalColumn36.FieldName = "Szerokosc";
            gridViewDecimalColumn36.HeaderText = "Szerokość";
            gridViewDecimalColumn36.Name = "Szerokosc";
            gridViewDecimalColumn36.ReadOnly = true;
            gridViewDecimalColumn36.Width = 120;
            gridViewComboBoxColumn1.FieldName = "Aktywnosc";
            gridViewComboBoxColumn1.HeaderText = "Aktywność";
            gridViewComboBoxColumn1.IsVisible = false;
            gridViewComboBoxColumn1.Name = "Aktywnosc";
            gridViewComboBoxColumn1.Width = 120;
            gridViewTextBoxColumn51.FieldName = "Kod3";
            gridViewTextBoxColumn51.HeaderText = "Kod 3";
            gridViewTextBoxColumn51.IsVisible = false;
            gridViewTextBoxColumn51.Name = "Kod3";
            gridViewTextBoxColumn51.Width = 250;
            gridViewTextBoxColumn52.FieldName = "Kod4";
            gridViewTextBoxColumn52.HeaderText = "Kod 4";
            gridViewTextBoxColumn52.IsVisible = false;
            gridViewTextBoxColumn52.Name = "Kod4";
            gridViewTextBoxColumn52.Width = 250;
            gridViewTextBoxColumn53.FieldName = "Packming_Group_Id";
            gridViewTextBoxColumn53.HeaderText = "Packming _Group_Id";
            gridViewTextBoxColumn53.IsVisible = false;
            gridViewTextBoxColumn53.Name = "Packming_Group_Id";
            gridViewTextBoxColumn53.Width = 250;
            gridViewTextBoxColumn54.FieldName = "Category_Id";
            gridViewTextBoxColumn54.HeaderText = "Category_Id";
            gridViewTextBoxColumn54.IsVisible = false;
            gridViewTextBoxColumn54.Name = "Category_Id";
            gridViewTextBoxColumn55.FieldName = "Three_dim_Id";
            gridViewTextBoxColumn55.HeaderText = "Three_dim_Id";
            gridViewTextBoxColumn55.IsVisible = false;
            gridViewTextBoxColumn55.Name = "Three_dim_Id";
            gridViewTextBoxColumn55.ReadOnly = true;
            gridViewTextBoxColumn55.Width = 150;
            gridViewTextBoxColumn56.FieldName = "DostepnoscPchnie";
            gridViewTextBoxColumn56.HeaderText = "Dostępność przejściowa";
            gridViewTextBoxColumn56.Name = "DostepnoscPchnie";
            gridViewTextBoxColumn56.ReadOnly = true;
            gridViewTextBoxColumn56.Width = 150;
            gridViewTextBoxColumn57.FieldName = "MetkiECN_Regula";
            gridViewTextBoxColumn57.HeaderText = "MetkiECN_Regula";
            gridViewTextBoxColumn57.Name = "MetkiECN_Regula";
            gridViewTextBoxColumn57.ReadOnly = true;
            gridViewTextBoxColumn57.Width = 125;
            gridViewTextBoxColumn58.FieldName = "DostepnoscPchnieRodzimy";
            gridViewTextBoxColumn58.HeaderText = "Dostępność przejściowa rodzimy";
            gridViewTextBoxColumn58.MaxWidth = 80;
            gridViewTextBoxColumn58.Name = "DostepnoscPchnieRodzimy";
            gridViewTextBoxColumn58.ReadOnly = true;
            gridViewTextBoxColumn58.Width = 80;
            gridViewTextBoxColumn59.FieldName = "DostepnoscPchnieRodzimyPowrot";
            gridViewTextBoxColumn59.HeaderText = "Dostępność przejściowa rodzimy kiedy wróci";
            gridViewTextBoxColumn59.MaxWidth = 80;
            gridViewTextBoxColumn59.Name = "DostepnoscPchnieRodzimyPowrot";
            gridViewTextBoxColumn59.ReadOnly = true;
            gridViewTextBoxColumn59.Width = 80;
            gridViewTextBoxColumn60.FieldName = "CenaKlienta";
            gridViewTextBoxColumn60.HeaderText = "Cena detaliczna";
            gridViewTextBoxColumn60.Name = "CenaKlienta";
            gridViewTextBoxColumn60.ReadOnly = true;
            gridViewTextBoxColumn61.FieldName = "Rarytas";
            gridViewTextBoxColumn61.HeaderText = "Rarytas";
            gridViewTextBoxColumn61.Name = "Rarytas";
            gridViewTextBoxColumn61.ReadOnly = true;
            gridViewTextBoxColumn62.FieldName = "Reklama";
            gridViewTextBoxColumn62.HeaderText = "Reklama";
            gridViewTextBoxColumn62.Name = "Reklama";
            gridViewTextBoxColumn62.ReadOnly = true;
            gridViewTextBoxColumn63.FieldName = "Gratis";
            gridViewTextBoxColumn63.HeaderText = "Gratis";
            gridViewTextBoxColumn63.Name = "Gratis";
            gridViewTextBoxColumn63.ReadOnly = true;
            gridViewTextBoxColumn64.FieldName = "NowoscFlaga";
            gridViewTextBoxColumn64.HeaderText = "Nowość";
            gridViewTextBoxColumn64.Name = "NowoscFlaga";
            gridViewTextBoxColumn64.ReadOnly = true;
            gridViewTextBoxColumn65.FieldName = "NiePublikujAuto";
            gridViewTextBoxColumn65.HeaderText = "Nie publikuj auto.";
            gridViewTextBoxColumn65.Name = "NiePublikujAuto";
            gridViewTextBoxColumn65.ReadOnly = true;
            gridViewTextBoxColumn66.FieldName = "KonfPolaIndex1";
            gridViewTextBoxColumn66.HeaderText = "KonfPolaIndex1";
            gridViewTextBoxColumn66.Name = "KonfPolaIndex1";
            gridViewTextBoxColumn66.ReadOnly = true;
            gridViewTextBoxColumn67.FieldName = "KonfPolaIndex2";
            gridViewTextBoxColumn67.HeaderText = "KonfPolaIndex2";
            gridViewTextBoxColumn67.Name = "KonfPolaIndex2";
            gridViewTextBoxColumn67.ReadOnly = true;
            gridViewTextBoxColumn68.FieldName = "KonfPolaIndex3";
            gridViewTextBoxColumn68.HeaderText = "KonfPolaIndex3";
            gridViewTextBoxColumn68.Name = "KonfPolaIndex3";
            gridViewTextBoxColumn68.ReadOnly = true;
            gridViewTextBoxColumn69.FieldName = "KonfPolaIndex4";
            gridViewTextBoxColumn69.HeaderText = "KonfPolaIndex4";
            gridViewTextBoxColumn69.Name = "KonfPolaIndex4";
            gridViewTextBoxColumn69.ReadOnly = true;
            gridViewTextBoxColumn69.Width = 106;
            gridViewTextBoxColumn70.FieldName = "KonfPolaIndex5";
            gridViewTextBoxColumn70.HeaderText = "KonfPolaIndex5";
            gridViewTextBoxColumn70.Name = "KonfPolaIndex5";
            gridViewTextBoxColumn70.ReadOnly = true;
            gridViewTextBoxColumn70.Width = 106;
            gridViewTextBoxColumn71.FieldName = "KonfPolaIndex6";
            gridViewTextBoxColumn71.HeaderText = "KonfPolaIndex6";
            gridViewTextBoxColumn71.Name = "KonfPolaIndex6";
            gridViewTextBoxColumn71.ReadOnly = true;
            gridViewTextBoxColumn71.Width = 106;
            gridViewTextBoxColumn72.FieldName = "KonfPolaBool7";
            gridViewTextBoxColumn72.HeaderText = "KonfPolaBool7";
            gridViewTextBoxColumn72.Name = "KonfPolaBool7";
            gridViewTextBoxColumn72.ReadOnly = true;
            gridViewTextBoxColumn72.Width = 106;
            this.dGProdukty.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewCheckBoxColumn2,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17,
            gridViewTextBoxColumn18,
            gridViewTextBoxColumn19,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewDecimalColumn3,
            gridViewDecimalColumn4,
            gridViewDecimalColumn5,
            gridViewDecimalColumn6,
            gridViewDecimalColumn7,
            gridViewDecimalColumn8,
            gridViewDecimalColumn9,
            gridViewDecimalColumn10,
            gridViewDecimalColumn11,
            gridViewDecimalColumn12,
            gridViewDecimalColumn13,
            gridViewDecimalColumn14,
            gridViewDecimalColumn15,
            gridViewDecimalColumn16,
            gridViewDecimalColumn17,
            gridViewDecimalColumn18,
            gridViewDecimalColumn19,
            gridViewDecimalColumn20,
            gridViewDecimalColumn21,
            gridViewDecimalColumn22,
            gridViewDecimalColumn23,
            gridViewCheckBoxColumn3,
            gridViewDecimalColumn24,
            gridViewDecimalColumn25,
            gridViewCheckBoxColumn4,
            gridViewDecimalColumn26,
            gridViewDecimalColumn27,
            gridViewDecimalColumn28,
            gridViewDecimalColumn29,
            gridViewDecimalColumn30,
            gridViewDecimalColumn31,
            gridViewDecimalColumn32,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewTextBoxColumn22,
            gridViewTextBoxColumn23,
            gridViewCheckBoxColumn5,
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewDateTimeColumn3,
            gridViewCheckBoxColumn6,
            gridViewCheckBoxColumn7,
            gridViewCheckBoxColumn8,
            gridViewCheckBoxColumn9,
            gridViewTextBoxColumn24,
            gridViewCheckBoxColumn10,
            gridViewTextBoxColumn25,
            gridViewTextBoxColumn26,
            gridViewTextBoxColumn27,
            gridViewTextBoxColumn28,
            gridViewTextBoxColumn29,
            gridViewTextBoxColumn30,
            gridViewDateTimeColumn4,
            gridViewTextBoxColumn31,
            gridViewTextBoxColumn32,
            gridViewTextBoxColumn33,
            gridViewTextBoxColumn34,
            gridViewTextBoxColumn35,
            gridViewTextBoxColumn36,
            gridViewTextBoxColumn37,
            gridViewTextBoxColumn38,
            gridViewTextBoxColumn39,
            gridViewTextBoxColumn40,
            gridViewTextBoxColumn41,
            gridViewTextBoxColumn42,
            gridViewTextBoxColumn43,
            gridViewTextBoxColumn44,
            gridViewTextBoxColumn45,
            gridViewTextBoxColumn46,
            gridViewTextBoxColumn47,
            gridViewTextBoxColumn48,
            gridViewCheckBoxColumn11,
            gridViewTextBoxColumn49,
            gridViewDecimalColumn33,
            gridViewDecimalColumn34,
            gridViewTextBoxColumn50,
            gridViewDateTimeColumn5,
            gridViewDecimalColumn35,
            gridViewDecimalColumn36,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn51,
            gridViewTextBoxColumn52,
            gridViewTextBoxColumn53,
            gridViewTextBoxColumn54,
            gridViewTextBoxColumn55,
            gridViewTextBoxColumn56,
            gridViewTextBoxColumn57,
            gridViewTextBoxColumn58,
            gridViewTextBoxColumn59,
            gridViewTextBoxColumn60,
            gridViewTextBoxColumn61,
            gridViewTextBoxColumn62,
            gridViewTextBoxColumn63,
            gridViewTextBoxColumn64,
            gridViewTextBoxColumn65,
            gridViewTextBoxColumn66,
            gridViewTextBoxColumn67,
            gridViewTextBoxColumn68,
            gridViewTextBoxColumn69,
            gridViewTextBoxColumn70,
            gridViewTextBoxColumn71,
            gridViewTextBoxColumn72});
            this.dGProdukty.MasterTemplate.EnableFiltering = true;
            this.dGProdukty.MasterTemplate.EnableGrouping = false;
            this.dGProdukty.MasterTemplate.MultiSelect = true;
            this.dGProdukty.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGProdukty.Name = "dGProdukty";
            this.dGProdukty.ShowGroupPanel = false;
            this.dGProdukty.Size = new System.Drawing.Size(1184, 532);
            this.dGProdukty.TabIndex = 2;
            this.dGProdukty.ThemeName = "Windows8";
            this.dGProdukty.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.dGProdukty_RowsChanged);
            this.dGProdukty.RowsChanging += new Telerik.WinControls.UI.GridViewCollectionChangingEventHandler(this.dGProdukty_RowsChanging);
            this.dGProdukty.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dGProdukty_CellDoubleClick);
            this.dGProdukty.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dGProdukty_CellValueChanged);
            this.dGProdukty.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGProdukty_Copying);
            this.dGProdukty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGProdukty_KeyDown);
            this.dGProdukty.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dGProdukty_CellFormatting);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(596, 183);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 146);
            this.radWaitingBar1.TabIndex = 1;
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            // 
            // w_produkty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 597);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "w_produkty";
            this.Text = "WAPRO ERP";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.w_produkty_FormClosed);
            this.Load += new System.EventHandler(this.w_produkty_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.tLPpro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).EndInit();
            this.dGProdukty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
