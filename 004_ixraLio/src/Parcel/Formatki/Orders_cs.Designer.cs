namespace ixraLio.Parcel.Formatki
{
    partial class Orders_cs
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn5 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn6 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn7 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn8 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Orders_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.dGVOrders = new Telerik.WinControls.UI.RadGridView();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMakeWayBill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowAddresses = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCODPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmIRemovePrepareWaybill = new System.Windows.Forms.ToolStripMenuItem();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.bwMake = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rButMake = new Telerik.WinControls.UI.RadButton();
            this.rPMain = new Telerik.WinControls.UI.RadPanel();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.bwAsync = new System.ComponentModel.BackgroundWorker();
            this.porównajOfertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders.MasterTemplate)).BeginInit();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rButMake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPMain)).BeginInit();
            this.rPMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVOrders
            // 
            this.dGVOrders.AutoScroll = true;
            this.dGVOrders.ContextMenuStrip = this.cmsMain;
            this.dGVOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVOrders.Location = new System.Drawing.Point(4, 4);
            this.dGVOrders.Margin = new System.Windows.Forms.Padding(4);
            // 
            // dGVOrders.MasterTemplate
            // 
            this.dGVOrders.MasterTemplate.AllowAddNewRow = false;
            this.dGVOrders.MasterTemplate.AllowCellContextMenu = false;
            this.dGVOrders.MasterTemplate.AllowDeleteRow = false;
            this.dGVOrders.MasterTemplate.AllowDragToGroup = false;
            this.dGVOrders.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVOrders.MasterTemplate.AutoGenerateColumns = false;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "Make";
            gridViewCheckBoxColumn1.HeaderText = "Stwórz przesyłkę";
            gridViewCheckBoxColumn1.MinWidth = 125;
            gridViewCheckBoxColumn1.Name = "Make";
            gridViewCheckBoxColumn1.Width = 125;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.FieldName = "Number";
            gridViewTextBoxColumn2.HeaderText = "Numer";
            gridViewTextBoxColumn2.Name = "Number";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 68;
            gridViewTextBoxColumn3.FieldName = "ExternalNumber";
            gridViewTextBoxColumn3.HeaderText = "Numer sklepowy";
            gridViewTextBoxColumn3.Name = "ExternalNumber";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 92;
            gridViewTextBoxColumn4.FieldName = "Customer";
            gridViewTextBoxColumn4.HeaderText = "Zamawiający";
            gridViewTextBoxColumn4.Name = "Customer";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 72;
            gridViewTextBoxColumn5.FieldName = "Phone";
            gridViewTextBoxColumn5.HeaderText = "Telefon";
            gridViewTextBoxColumn5.Name = "Phone";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 68;
            gridViewTextBoxColumn6.FieldName = "Email";
            gridViewTextBoxColumn6.HeaderText = "E-mail";
            gridViewTextBoxColumn6.Name = "Email";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 68;
            gridViewDateTimeColumn1.FieldName = "Date";
            gridViewDateTimeColumn1.FormatString = "{0:yyyy-MM-dd}";
            gridViewDateTimeColumn1.HeaderText = "Data";
            gridViewDateTimeColumn1.Name = "Date";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 57;
            gridViewDecimalColumn1.FieldName = "Amount";
            gridViewDecimalColumn1.FormatString = "{0:F2}";
            gridViewDecimalColumn1.HeaderText = "Kwota";
            gridViewDecimalColumn1.Name = "Amount";
            gridViewDecimalColumn1.Width = 57;
            gridViewTextBoxColumn7.FieldName = "DeliveryMethod";
            gridViewTextBoxColumn7.HeaderText = "Sposób dostawy";
            gridViewTextBoxColumn7.Name = "DeliveryMethod";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 90;
            gridViewComboBoxColumn1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn1.FieldName = "Carrier";
            gridViewComboBoxColumn1.HeaderText = "Spedytor";
            gridViewComboBoxColumn1.Name = "Carrier";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 125;
            gridViewComboBoxColumn2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn2.FieldName = "TemplateID";
            gridViewComboBoxColumn2.HeaderText = "Typ wysyłki";
            gridViewComboBoxColumn2.Name = "TemplateID";
            gridViewComboBoxColumn2.ReadOnly = true;
            gridViewComboBoxColumn2.Width = 150;
            gridViewComboBoxColumn3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn3.FieldName = "DeliveryID";
            gridViewComboBoxColumn3.HeaderText = "Szablon";
            gridViewComboBoxColumn3.IsVisible = false;
            gridViewComboBoxColumn3.Name = "DeliveryID";
            gridViewComboBoxColumn3.ReadOnly = true;
            gridViewComboBoxColumn3.VisibleInColumnChooser = false;
            gridViewComboBoxColumn3.Width = 150;
            gridViewTextBoxColumn8.FieldName = "Printer";
            gridViewTextBoxColumn8.HeaderText = "Drukarka";
            gridViewTextBoxColumn8.Name = "Printer";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 68;
            gridViewTextBoxColumn9.FieldName = "PackageSize";
            gridViewTextBoxColumn9.HeaderText = "Gabaryt";
            gridViewTextBoxColumn9.Name = "PackageSize";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 168;
            gridViewTextBoxColumn10.FieldName = "PackageSizeId";
            gridViewTextBoxColumn10.HeaderText = "Gabaryt ID";
            gridViewTextBoxColumn10.IsVisible = false;
            gridViewTextBoxColumn10.Name = "PackageSizeId";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.VisibleInColumnChooser = false;
            gridViewTextBoxColumn10.Width = 148;
            gridViewComboBoxColumn4.FieldName = "FlagId";
            gridViewComboBoxColumn4.HeaderText = "Flaga";
            gridViewComboBoxColumn4.Name = "FlagId";
            gridViewComboBoxColumn4.ReadOnly = true;
            gridViewComboBoxColumn4.Width = 168;
            gridViewComboBoxColumn5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn5.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn5.FieldName = "ChangeFlag";
            gridViewComboBoxColumn5.HeaderText = "Zmiana flagi (list)";
            gridViewComboBoxColumn5.Name = "ChangeFlag";
            gridViewComboBoxColumn5.Width = 150;
            gridViewCheckBoxColumn2.FieldName = "IsCOD";
            gridViewCheckBoxColumn2.HeaderText = "Pobranie";
            gridViewCheckBoxColumn2.Name = "IsCOD";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn2.Width = 71;
            gridViewCheckBoxColumn3.FieldName = "IsInsurance";
            gridViewCheckBoxColumn3.HeaderText = "Ubezpieczenie";
            gridViewCheckBoxColumn3.Name = "IsInsurance";
            gridViewCheckBoxColumn3.ReadOnly = true;
            gridViewCheckBoxColumn3.Width = 98;
            gridViewTextBoxColumn11.FieldName = "Title";
            gridViewTextBoxColumn11.HeaderText = "Tytuł";
            gridViewTextBoxColumn11.Name = "Title";
            gridViewTextBoxColumn11.Width = 68;
            gridViewTextBoxColumn12.FieldName = "Description";
            gridViewTextBoxColumn12.HeaderText = "Opis paczki";
            gridViewTextBoxColumn12.Name = "Description";
            gridViewTextBoxColumn12.Width = 68;
            gridViewTextBoxColumn13.FieldName = "PaymentName";
            gridViewTextBoxColumn13.HeaderText = "Płatność";
            gridViewTextBoxColumn13.Name = "PaymentName";
            gridViewTextBoxColumn13.Width = 150;
            gridViewComboBoxColumn6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn6.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn6.FieldName = "Setting";
            gridViewComboBoxColumn6.HeaderText = "Ustawienia";
            gridViewComboBoxColumn6.Name = "Setting";
            gridViewComboBoxColumn7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn7.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn7.FieldName = "Label";
            gridViewComboBoxColumn7.HeaderText = "Typ etykiety";
            gridViewComboBoxColumn7.Name = "Label";
            gridViewComboBoxColumn7.Width = 150;
            gridViewComboBoxColumn8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn8.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn8.FieldName = "TypePrinter";
            gridViewComboBoxColumn8.HeaderText = "Typ druku";
            gridViewComboBoxColumn8.Name = "TypePrinter";
            gridViewComboBoxColumn8.Width = 100;
            gridViewTextBoxColumn14.FieldName = "Field1";
            gridViewTextBoxColumn14.HeaderText = "Field1";
            gridViewTextBoxColumn14.IsVisible = false;
            gridViewTextBoxColumn14.Name = "Field1";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 150;
            gridViewTextBoxColumn15.FieldName = "Field2";
            gridViewTextBoxColumn15.HeaderText = "Field2";
            gridViewTextBoxColumn15.IsVisible = false;
            gridViewTextBoxColumn15.Name = "Field2";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 150;
            gridViewTextBoxColumn16.FieldName = "Field3";
            gridViewTextBoxColumn16.HeaderText = "Field3";
            gridViewTextBoxColumn16.IsVisible = false;
            gridViewTextBoxColumn16.Name = "Field3";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 150;
            gridViewTextBoxColumn17.FieldName = "Field4";
            gridViewTextBoxColumn17.HeaderText = "Field4";
            gridViewTextBoxColumn17.IsVisible = false;
            gridViewTextBoxColumn17.Name = "Field4";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 150;
            gridViewTextBoxColumn18.FieldName = "Field5";
            gridViewTextBoxColumn18.HeaderText = "Field5";
            gridViewTextBoxColumn18.IsVisible = false;
            gridViewTextBoxColumn18.Name = "Field5";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.Width = 150;
            gridViewTextBoxColumn19.FieldName = "Field6";
            gridViewTextBoxColumn19.HeaderText = "Field6";
            gridViewTextBoxColumn19.IsVisible = false;
            gridViewTextBoxColumn19.Name = "Field6";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.Width = 150;
            gridViewTextBoxColumn20.FieldName = "Field7";
            gridViewTextBoxColumn20.HeaderText = "Field7";
            gridViewTextBoxColumn20.IsVisible = false;
            gridViewTextBoxColumn20.Name = "Field7";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.Width = 150;
            gridViewTextBoxColumn21.FieldName = "Field8";
            gridViewTextBoxColumn21.HeaderText = "Field8";
            gridViewTextBoxColumn21.IsVisible = false;
            gridViewTextBoxColumn21.Name = "Field8";
            gridViewTextBoxColumn21.ReadOnly = true;
            gridViewTextBoxColumn21.Width = 150;
            gridViewTextBoxColumn22.FieldName = "Field9";
            gridViewTextBoxColumn22.HeaderText = "Field9";
            gridViewTextBoxColumn22.IsVisible = false;
            gridViewTextBoxColumn22.Name = "Field9";
            gridViewTextBoxColumn22.ReadOnly = true;
            gridViewTextBoxColumn22.Width = 150;
            gridViewTextBoxColumn23.FieldName = "Field10";
            gridViewTextBoxColumn23.HeaderText = "Field10";
            gridViewTextBoxColumn23.IsVisible = false;
            gridViewTextBoxColumn23.Name = "Field10";
            gridViewTextBoxColumn23.ReadOnly = true;
            gridViewTextBoxColumn23.Width = 150;
            gridViewTextBoxColumn24.FieldName = "DeliveryPointbyERP";
            gridViewTextBoxColumn24.HeaderText = "Punkt odbioru z Subiekta";
            gridViewTextBoxColumn24.IsVisible = false;
            gridViewTextBoxColumn24.Name = "DeliveryPointbyERP";
            gridViewTextBoxColumn24.ReadOnly = true;
            gridViewTextBoxColumn24.Width = 150;
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewDateTimeColumn1);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn2);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn3);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn4);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn5);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewCheckBoxColumn2);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewCheckBoxColumn3);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn6);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn7);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewComboBoxColumn8);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn18);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn19);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn20);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn21);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn22);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn23);
            this.dGVOrders.MasterTemplate.Columns.Add(gridViewTextBoxColumn24);
            this.dGVOrders.MasterTemplate.EnableFiltering = true;
            this.dGVOrders.MasterTemplate.EnableGrouping = false;
            this.dGVOrders.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVOrders.Name = "dGVOrders";
            this.dGVOrders.ShowGroupPanel = false;
            this.dGVOrders.Size = new System.Drawing.Size(1164, 529);
            this.dGVOrders.TabIndex = 5;
            this.dGVOrders.ThemeName = "Windows8";
            this.dGVOrders.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dGVOrders_CellDoubleClick);
            this.dGVOrders.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVOrders_Copying);
            this.dGVOrders.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.dGVOrders_ToolTipTextNeeded);
            this.dGVOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVOrders_KeyDown);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMakeWayBill,
            this.tsmiShowAddresses,
            this.porównajOfertyToolStripMenuItem,
            this.tsmiCODPayment,
            this.tsmIRemovePrepareWaybill});
            this.cmsMain.Name = "contextMenuStrip1";
            this.cmsMain.Size = new System.Drawing.Size(231, 136);
            // 
            // tsmiMakeWayBill
            // 
            this.tsmiMakeWayBill.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMakeWayBill.Image")));
            this.tsmiMakeWayBill.Name = "tsmiMakeWayBill";
            this.tsmiMakeWayBill.Size = new System.Drawing.Size(230, 22);
            this.tsmiMakeWayBill.Text = "Konfiguracja paczki";
            this.tsmiMakeWayBill.Click += new System.EventHandler(this.tsmiMakeWayBill_Click);
            // 
            // tsmiShowAddresses
            // 
            this.tsmiShowAddresses.Image = ((System.Drawing.Image)(resources.GetObject("tsmiShowAddresses.Image")));
            this.tsmiShowAddresses.Name = "tsmiShowAddresses";
            this.tsmiShowAddresses.Size = new System.Drawing.Size(230, 22);
            this.tsmiShowAddresses.Text = "Pokaż adres";
            this.tsmiShowAddresses.Click += new System.EventHandler(this.tsmiShowAddresses_Click);
            // 
            // tsmiCODPayment
            // 
            this.tsmiCODPayment.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCODPayment.Image")));
            this.tsmiCODPayment.Name = "tsmiCODPayment";
            this.tsmiCODPayment.Size = new System.Drawing.Size(230, 22);
            this.tsmiCODPayment.Text = "Dodaj płatność za pobraniem";
            this.tsmiCODPayment.Click += new System.EventHandler(this.tsmiCODPayment_Click);
            // 
            // tsmIRemovePrepareWaybill
            // 
            this.tsmIRemovePrepareWaybill.Image = ((System.Drawing.Image)(resources.GetObject("tsmIRemovePrepareWaybill.Image")));
            this.tsmIRemovePrepareWaybill.Name = "tsmIRemovePrepareWaybill";
            this.tsmIRemovePrepareWaybill.Size = new System.Drawing.Size(230, 22);
            this.tsmIRemovePrepareWaybill.Text = "Usuń przygotowaną przesyłkę";
            this.tsmIRemovePrepareWaybill.Click += new System.EventHandler(this.tsmIRemovePrepareWaybill_Click);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(294, 168);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            this.radWaitingBar1.TabIndex = 7;
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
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
            // bwLoad
            // 
            this.bwLoad.WorkerReportsProgress = true;
            this.bwLoad.WorkerSupportsCancellation = true;
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLoad_ProgressChanged);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // bwMake
            // 
            this.bwMake.WorkerReportsProgress = true;
            this.bwMake.WorkerSupportsCancellation = true;
            this.bwMake.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwMake_DoWork);
            this.bwMake.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwMake_ProgressChanged);
            this.bwMake.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwMake_RunWorkerCompleted);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dGVOrders, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rButMake, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1172, 577);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // rButMake
            // 
            this.rButMake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rButMake.Location = new System.Drawing.Point(3, 540);
            this.rButMake.Name = "rButMake";
            this.rButMake.Size = new System.Drawing.Size(1166, 34);
            this.rButMake.TabIndex = 6;
            this.rButMake.Text = "Stwórz paczki";
            this.rButMake.ThemeName = "Windows8";
            this.rButMake.Click += new System.EventHandler(this.rButMake_Click);
            // 
            // rPMain
            // 
            this.rPMain.Controls.Add(this.tableLayoutPanel1);
            this.rPMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPMain.Location = new System.Drawing.Point(0, 0);
            this.rPMain.Name = "rPMain";
            this.rPMain.Size = new System.Drawing.Size(1172, 577);
            this.rPMain.TabIndex = 9;
            // 
            // bwAsync
            // 
            this.bwAsync.WorkerReportsProgress = true;
            this.bwAsync.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAsync_DoWork);
            this.bwAsync.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAsync_RunWorkerCompleted);
            // 
            // porównajOfertyToolStripMenuItem
            // 
            this.porównajOfertyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("porównajOfertyToolStripMenuItem.Image")));
            this.porównajOfertyToolStripMenuItem.Name = "porównajOfertyToolStripMenuItem";
            this.porównajOfertyToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.porównajOfertyToolStripMenuItem.Text = "Porównaj oferty";
            this.porównajOfertyToolStripMenuItem.Click += new System.EventHandler(this.porównajOfertyToolStripMenuItem_Click);
            // 
            // Orders_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1172, 577);
            this.Controls.Add(this.rPMain);
            this.Controls.Add(this.radWaitingBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Orders_cs";
            this.Text = "Zamówienia";
            this.ThemeName = "Windows8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Orders_cs_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Orders_cs_FormClosed);
            this.Load += new System.EventHandler(this.Orders_cs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Orders_cs_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders)).EndInit();
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rButMake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPMain)).EndInit();
            this.rPMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
