namespace wapro2sklep.Formatki.Wapro
{
    partial class w_grupa
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_grupa));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.butExport = new Telerik.WinControls.UI.RadButton();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panel = new Telerik.WinControls.UI.RadPanel();
            this.panel2 = new Telerik.WinControls.UI.RadPanel();
            this.butCheckMapowania = new Telerik.WinControls.UI.RadButton();
            this.lbGrupa = new Telerik.WinControls.UI.RadLabel();
            this.cbGrupa = new Telerik.WinControls.UI.RadDropDownList();
            this.labAsort = new Telerik.WinControls.UI.RadLabel();
            this.cbAsort = new Telerik.WinControls.UI.RadDropDownList();
            this.butDodaj = new Telerik.WinControls.UI.RadButton();
            this.txtKatIdSubiekt = new Telerik.WinControls.UI.RadTextBox();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.txKatId = new Telerik.WinControls.UI.RadTextBox();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.txtKat = new Telerik.WinControls.UI.RadTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.usuńMapowanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dGVmapa = new Telerik.WinControls.UI.RadGridView();
            this.txtSearchBox = new Telerik.WinControls.UI.RadTextBox();
            this.tVkat = new Telerik.WinControls.UI.RadTreeView();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.bWeksport = new System.ComponentModel.BackgroundWorker();
            this.rLCTree = new Telerik.WinControls.UI.RadLayoutControl();
            this.layoutControlItem1 = new Telerik.WinControls.UI.LayoutControlItem();
            this.layoutControlItem2 = new Telerik.WinControls.UI.LayoutControlItem();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rLCTree)).BeginInit();
            this.rLCTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tVkat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butCheckMapowania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVmapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVmapa.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAsort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKatIdSubiekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butDodaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labAsort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txKatId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbGrupa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGrupa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.Location = new System.Drawing.Point(3, 567);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(135, 38);
            this.butExport.TabIndex = 3;
            this.butExport.Text = "Eksport kategorii";
            this.butExport.ThemeName = "Windows8";
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1402, 609);
            this.panel.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(704, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(695, 169);
            this.panel2.TabIndex = 1;
            // 
            // butCheckMapowania
            // 
            this.butCheckMapowania.Image = ((System.Drawing.Image)(resources.GetObject("butCheckMapowania.Image")));
            this.butCheckMapowania.Location = new System.Drawing.Point(705, 568);
            this.butCheckMapowania.Margin = new System.Windows.Forms.Padding(4);
            this.butCheckMapowania.Name = "butCheckMapowania";
            this.butCheckMapowania.Size = new System.Drawing.Size(245, 37);
            this.butCheckMapowania.TabIndex = 13;
            this.butCheckMapowania.Text = "Sprawdź mapowania atrybutów";
            this.butCheckMapowania.ThemeName = "Windows11Light";
            this.butCheckMapowania.Click += new System.EventHandler(this.butCheckMapowania_Click);
            // 
            // lbGrupa
            // 
            this.lbGrupa.Location = new System.Drawing.Point(3, 69);
            this.lbGrupa.Name = "lbGrupa";
            this.lbGrupa.Size = new System.Drawing.Size(99, 18);
            this.lbGrupa.TabIndex = 4;
            this.lbGrupa.Text = "Grupa produktów:";
            this.lbGrupa.ThemeName = "VisualStudio2012Light";
            this.lbGrupa.Visible = false;
            // 
            // cbGrupa
            // 
            this.cbGrupa.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbGrupa.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbGrupa.Location = new System.Drawing.Point(176, 76);
            this.cbGrupa.Name = "cbGrupa";
            this.cbGrupa.Size = new System.Drawing.Size(516, 20);
            this.cbGrupa.TabIndex = 3;
            this.cbGrupa.ThemeName = "VisualStudio2012Light";
            this.cbGrupa.Visible = false;
            this.cbGrupa.Click += new System.EventHandler(this.cbGrupa_Click);
            // 
            // labAsort
            // 
            this.labAsort.Location = new System.Drawing.Point(3, 102);
            this.labAsort.Name = "labAsort";
            this.labAsort.Size = new System.Drawing.Size(134, 18);
            this.labAsort.TabIndex = 13;
            this.labAsort.Text = "Kategorie z asortymentu:";
            this.labAsort.ThemeName = "VisualStudio2012Light";
            this.labAsort.Visible = false;
            // 
            // cbAsort
            // 
            this.cbAsort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbAsort.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbAsort.Location = new System.Drawing.Point(176, 109);
            this.cbAsort.Name = "cbAsort";
            this.cbAsort.Size = new System.Drawing.Size(516, 20);
            this.cbAsort.TabIndex = 12;
            this.cbAsort.ThemeName = "VisualStudio2012Light";
            this.cbAsort.Visible = false;
            // 
            // butDodaj
            // 
            this.butDodaj.Location = new System.Drawing.Point(176, 135);
            this.butDodaj.Name = "butDodaj";
            this.butDodaj.Size = new System.Drawing.Size(272, 31);
            this.butDodaj.TabIndex = 0;
            this.butDodaj.Text = "Mapuj kategorie";
            this.butDodaj.ThemeName = "VisualStudio2012Light";
            this.butDodaj.Click += new System.EventHandler(this.butDodaj_Click);
            // 
            // txtKatIdSubiekt
            // 
            this.txtKatIdSubiekt.Location = new System.Drawing.Point(3, 135);
            this.txtKatIdSubiekt.Name = "txtKatIdSubiekt";
            this.txtKatIdSubiekt.ReadOnly = true;
            this.txtKatIdSubiekt.Size = new System.Drawing.Size(83, 20);
            this.txtKatIdSubiekt.TabIndex = 9;
            this.txtKatIdSubiekt.Text = "";
            this.txtKatIdSubiekt.ThemeName = "VisualStudio2012Light";
            this.txtKatIdSubiekt.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(123, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Dodaj mapowanie";
            this.label3.ThemeName = "VisualStudio2012Light";
            // 
            // txKatId
            // 
            this.txKatId.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txKatId.Location = new System.Drawing.Point(176, 10);
            this.txKatId.Name = "txKatId";
            this.txKatId.ReadOnly = true;
            this.txKatId.Size = new System.Drawing.Size(516, 20);
            this.txKatId.TabIndex = 6;
            this.txKatId.ThemeName = "Windows8";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kategoria:";
            this.label1.ThemeName = "VisualStudio2012Light";
            // 
            // txtKat
            // 
            this.txtKat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtKat.Location = new System.Drawing.Point(176, 43);
            this.txtKat.Name = "txtKat";
            this.txtKat.ReadOnly = true;
            this.txtKat.Size = new System.Drawing.Size(516, 20);
            this.txtKat.TabIndex = 2;
            this.txtKat.ThemeName = "Windows8";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.rLCTree, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.butCheckMapowania, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.dGVmapa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.butExport, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1402, 609);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Controls.Add(this.cbAsort, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtKatIdSubiekt, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.butDodaj, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labAsort, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtKat, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txKatId, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbGrupa, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbGrupa, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(695, 169);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuńMapowanieToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 26);
            // 
            // usuńMapowanieToolStripMenuItem
            // 
            this.usuńMapowanieToolStripMenuItem.Name = "usuńMapowanieToolStripMenuItem";
            this.usuńMapowanieToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.usuńMapowanieToolStripMenuItem.Text = "Usuń mapowanie";
            this.usuńMapowanieToolStripMenuItem.Click += new System.EventHandler(this.usuńMapowanieToolStripMenuItem_Click_1);
            // 
            // dGVmapa
            // 
            this.dGVmapa.ContextMenuStrip = this.contextMenuStrip1;
            this.dGVmapa.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dGVmapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dGVmapa.Location = new System.Drawing.Point(701, 175);
            this.dGVmapa.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.dGVmapa.MasterTemplate.AllowAddNewRow = false;
            this.dGVmapa.MasterTemplate.AllowCellContextMenu = false;
            this.dGVmapa.MasterTemplate.AllowColumnChooser = false;
            this.dGVmapa.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVmapa.MasterTemplate.AllowColumnReorder = false;
            this.dGVmapa.MasterTemplate.AllowDeleteRow = false;
            this.dGVmapa.MasterTemplate.AllowDragToGroup = false;
            this.dGVmapa.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVmapa.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.MaxWidth = 100;
            gridViewTextBoxColumn1.MinWidth = 100;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.FieldName = "Nazwa";
            gridViewTextBoxColumn2.HeaderText = "Nazwa";
            gridViewTextBoxColumn2.MaxWidth = 500;
            gridViewTextBoxColumn2.MinWidth = 200;
            gridViewTextBoxColumn2.Name = "Nazwa";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 215;
            gridViewTextBoxColumn3.Expression = "";
            gridViewTextBoxColumn3.FieldName = "Path";
            gridViewTextBoxColumn3.HeaderText = "Path";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "Path";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.VisibleInColumnChooser = false;
            gridViewTextBoxColumn3.Width = 250;
            gridViewTextBoxColumn4.AllowResize = false;
            gridViewTextBoxColumn4.FieldName = "GroupId";
            gridViewTextBoxColumn4.HeaderText = "GroupId";
            gridViewTextBoxColumn4.MaxWidth = 125;
            gridViewTextBoxColumn4.MinWidth = 125;
            gridViewTextBoxColumn4.Name = "GroupId";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 125;
            gridViewTextBoxColumn5.FieldName = "GroupName";
            gridViewTextBoxColumn5.HeaderText = "Grupa - Subiekt";
            gridViewTextBoxColumn5.MaxWidth = 500;
            gridViewTextBoxColumn5.MinWidth = 200;
            gridViewTextBoxColumn5.Name = "GroupName";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 223;
            this.dGVmapa.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
            this.dGVmapa.MasterTemplate.EnableFiltering = true;
            this.dGVmapa.MasterTemplate.EnableGrouping = false;
            this.dGVmapa.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVmapa.Name = "dGVmapa";
            this.dGVmapa.ShowGroupPanel = false;
            this.dGVmapa.Size = new System.Drawing.Size(701, 389);
            this.dGVmapa.TabIndex = 12;
            this.dGVmapa.ThemeName = "Windows11";
            // 
            // txtSearchBox
            // 
            this.txtSearchBox.Location = new System.Drawing.Point(3, 8);
            this.txtSearchBox.Name = "txtSearchBox";
            this.txtSearchBox.Size = new System.Drawing.Size(689, 20);
            this.txtSearchBox.TabIndex = 5;
            this.txtSearchBox.Text = "wyszukaj kategorie";
            this.txtSearchBox.ThemeName = "Windows11";
            this.txtSearchBox.TextChanged += new System.EventHandler(this.txtSearchBox_TextChanged);
            this.txtSearchBox.Enter += new System.EventHandler(this.txtSearchBox_Enter);
            // 
            // tVkat
            // 
            this.tVkat.Location = new System.Drawing.Point(3, 40);
            this.tVkat.Name = "tVkat";
            this.tVkat.Size = new System.Drawing.Size(689, 515);
            this.tVkat.TabIndex = 0;
            this.tVkat.ThemeName = "Windows11";
            this.tVkat.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.tVkat_NodeMouseClick);
            this.tVkat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tVkat_KeyDown);
            // 
            // bWLoad
            // 
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // bWeksport
            // 
            this.bWeksport.WorkerReportsProgress = true;
            this.bWeksport.WorkerSupportsCancellation = true;
            this.bWeksport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWeksport_DoWork);
            this.bWeksport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWeksport_ProgressChanged);
            this.bWeksport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWeksport_RunWorkerCompleted);
            // 
            // rLCTree
            // 
            this.rLCTree.Controls.Add(this.tVkat);
            this.rLCTree.Controls.Add(this.txtSearchBox);
            this.rLCTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rLCTree.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.rLCTree.Location = new System.Drawing.Point(3, 3);
            this.rLCTree.Name = "rLCTree";
            this.tableLayoutPanel1.SetRowSpan(this.rLCTree, 2);
            this.rLCTree.Size = new System.Drawing.Size(695, 558);
            this.rLCTree.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AssociatedControl = this.tVkat;
            this.layoutControlItem1.Bounds = new System.Drawing.Rectangle(0, 37, 695, 521);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AssociatedControl = this.txtSearchBox;
            this.layoutControlItem2.Bounds = new System.Drawing.Rectangle(0, 0, 695, 37);
            this.layoutControlItem2.ControlVerticalAlignment = Telerik.WinControls.UI.RadVerticalAlignment.Center;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Wyszukaj";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(0, 0);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 146);
            this.radWaitingBar1.TabIndex = 2;
            this.radWaitingBar1.ThemeName = "VisualStudio2012Light";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // w_grupa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1402, 609);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_grupa";
            this.Text = "Tworzenie mapowania Wapro na sklep";
            this.ThemeName = "VisualStudio2012Light";
            this.Load += new System.EventHandler(this.w_grupa_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rLCTree)).EndInit();
            this.rLCTree.ResumeLayout(false);
            this.rLCTree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tVkat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butCheckMapowania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVmapa.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVmapa)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.butExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAsort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKatIdSubiekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butDodaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labAsort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txKatId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbGrupa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGrupa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadPanel panel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public Telerik.WinControls.UI.RadButton butExport;
        private Telerik.WinControls.UI.RadTreeView tVkat;
        private Telerik.WinControls.UI.RadPanel panel2;
        private Telerik.WinControls.UI.RadTextBox txtKatIdSubiekt;
        private Telerik.WinControls.UI.RadTextBox txKatId;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel lbGrupa;
        private Telerik.WinControls.UI.RadDropDownList cbGrupa;
        private Telerik.WinControls.UI.RadTextBox txtKat;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadButton butDodaj;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem usuńMapowanieToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker bWLoad;
        public System.ComponentModel.BackgroundWorker bWeksport;
        private Telerik.WinControls.UI.RadLabel labAsort;
        private Telerik.WinControls.UI.RadDropDownList cbAsort;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.UI.RadLayoutControl rLCTree;
        private Telerik.WinControls.UI.LayoutControlItem layoutControlItem1;
        private Telerik.WinControls.UI.RadTextBox txtSearchBox;
        private Telerik.WinControls.UI.LayoutControlItem layoutControlItem2;
        private Telerik.WinControls.UI.RadGridView dGVmapa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadButton butCheckMapowania;
    }
}
