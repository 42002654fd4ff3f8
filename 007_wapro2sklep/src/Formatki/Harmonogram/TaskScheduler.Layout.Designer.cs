namespace wapro2sklep.Formatki.Harmonogram
{
    partial class TaskScheduler
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskScheduler));
            this.gBConfiguration = new Telerik.WinControls.UI.RadGroupBox();
            this.gBTaskParameters = new Telerik.WinControls.UI.RadGroupBox();
            this.gBDownloadProducts = new Telerik.WinControls.UI.RadGroupBox();
            this.cBDownloadProductsConfig = new System.Windows.Forms.CheckBox();
            this.gBCustomers = new Telerik.WinControls.UI.RadGroupBox();
            this.cBKlientImport = new System.Windows.Forms.CheckBox();
            this.cBKlientEksport = new System.Windows.Forms.CheckBox();
            this.gBProductsImportConfiguration = new Telerik.WinControls.UI.RadGroupBox();
            this.cBProductsImport = new System.Windows.Forms.CheckBox();
            this.gBSendWarehousesQuantity = new Telerik.WinControls.UI.RadGroupBox();
            this.cBSendWarehousesQuantity = new System.Windows.Forms.CheckBox();
            this.gBAllegro = new Telerik.WinControls.UI.RadGroupBox();
            this.cbAllegroTylkoRoznica = new System.Windows.Forms.CheckBox();
            this.cbAllegroSprawdzanieAukcji = new System.Windows.Forms.CheckBox();
            this.cbAllegroWznawianieOferty = new System.Windows.Forms.CheckBox();
            this.cbAllegroPorownywanie = new System.Windows.Forms.CheckBox();
            this.cBAllegroOferta = new System.Windows.Forms.CheckBox();
            this.cbAllegroPrzyrostowa = new System.Windows.Forms.CheckBox();
            this.cbAllegroCeny = new System.Windows.Forms.CheckBox();
            this.cBAllegroStany = new System.Windows.Forms.CheckBox();
            this.gBBackupDatabase = new Telerik.WinControls.UI.RadGroupBox();
            this.cBBackupDatabase = new System.Windows.Forms.CheckBox();
            this.gBInvoiceOrReceipt = new Telerik.WinControls.UI.RadGroupBox();
            this.cBDownloadInvoices = new System.Windows.Forms.CheckBox();
            this.cBDownloadReceipts = new System.Windows.Forms.CheckBox();
            this.gBSendInvoicesFromSubiekt = new Telerik.WinControls.UI.RadGroupBox();
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail = new System.Windows.Forms.CheckBox();
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail = new System.Windows.Forms.CheckBox();
            this.cbSendInvoicesFromSubiektOnlyReceipt = new System.Windows.Forms.CheckBox();
            this.cbSendInvoicesFromSubiektOnlyInvoice = new System.Windows.Forms.CheckBox();
            this.cbSendInvoicesFromSubiekt = new System.Windows.Forms.CheckBox();
            this.gBProductParameters = new Telerik.WinControls.UI.RadGroupBox();
            this.cBProductParameters = new System.Windows.Forms.CheckBox();
            this.gBProductsConfiguration = new Telerik.WinControls.UI.RadGroupBox();
            this.cBAddOnlyNewProducts = new System.Windows.Forms.CheckBox();
            this.cBOpcjeAktualizacji = new System.Windows.Forms.CheckBox();
            this.cBUpdateFullWithoutImage = new System.Windows.Forms.CheckBox();
            this.cBHideNotUpdated = new System.Windows.Forms.CheckBox();
            this.cBHideQuantityZero = new System.Windows.Forms.CheckBox();
            this.gBProductsModified = new Telerik.WinControls.UI.RadGroupBox();
            this.cBOnlyModifiedByDate = new System.Windows.Forms.CheckBox();
            this.cBOnlyModified = new System.Windows.Forms.CheckBox();
            this.gBUpdateMethods = new Telerik.WinControls.UI.RadGroupBox();
            this.rBUpdateFast = new Telerik.WinControls.UI.RadRadioButton();
            this.rBUpdateIncremential = new Telerik.WinControls.UI.RadRadioButton();
            this.rBUpdateFull = new Telerik.WinControls.UI.RadRadioButton();
            this.gBOrdersOrProdcuts = new Telerik.WinControls.UI.RadGroupBox();
            this.rBDownloadProducts = new Telerik.WinControls.UI.RadRadioButton();
            this.rBCustomers = new Telerik.WinControls.UI.RadRadioButton();
            this.rBProductsImport = new Telerik.WinControls.UI.RadRadioButton();
            this.rBSendWarehousesQuantity = new Telerik.WinControls.UI.RadRadioButton();
            this.rBAllegro = new Telerik.WinControls.UI.RadRadioButton();
            this.rBBackupDatabase = new Telerik.WinControls.UI.RadRadioButton();
            this.rBSendInvoicesFromSubiekt = new Telerik.WinControls.UI.RadRadioButton();
            this.rBProductParameters = new Telerik.WinControls.UI.RadRadioButton();
            this.rBInvoiceOrReceipt = new Telerik.WinControls.UI.RadRadioButton();
            this.rBOrders = new Telerik.WinControls.UI.RadRadioButton();
            this.rBProducts = new Telerik.WinControls.UI.RadRadioButton();
            this.gBOrdersConfig = new Telerik.WinControls.UI.RadGroupBox();
            this.gBOrdersAllegro = new Telerik.WinControls.UI.RadGroupBox();
            this.cBDownloadOrdersAllegrByUpdate = new System.Windows.Forms.CheckBox();
            this.cBDownloadOrdersAllegro = new System.Windows.Forms.CheckBox();
            this.cBDownloadOrdersWithoutPaymentTransaction = new System.Windows.Forms.CheckBox();
            this.gBUpdateOrders = new Telerik.WinControls.UI.RadGroupBox();
            this.cBUpdateOrdersOnlyPayment = new System.Windows.Forms.CheckBox();
            this.cBUpdateOrdersOnlyFlag = new System.Windows.Forms.CheckBox();
            this.cBUpdateOrdersOnlyPackage = new System.Windows.Forms.CheckBox();
            this.cBDownloadOrders = new System.Windows.Forms.CheckBox();
            this.cBUpdateOrders = new System.Windows.Forms.CheckBox();
            this.gBOrderFlags = new Telerik.WinControls.UI.RadGroupBox();
            this.cBUpdateOrderStatusByFlags = new System.Windows.Forms.CheckBox();
            this.gBOrderStatuses = new Telerik.WinControls.UI.RadGroupBox();
            this.cBOrdersStatus = new System.Windows.Forms.CheckBox();
            this.gBTaskName = new Telerik.WinControls.UI.RadGroupBox();
            this.cBEncodeSQLConn = new System.Windows.Forms.CheckBox();
            this.cBAddTaskSchedulerAdditionalSettings = new System.Windows.Forms.CheckBox();
            this.gBTaskSchedulerSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.dateTimePickerTimeOnly = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lbDateTaskSchedulerStart = new Telerik.WinControls.UI.RadLabel();
            this.cBTimeUnit = new System.Windows.Forms.ComboBox();
            this.nUTimeValue = new System.Windows.Forms.NumericUpDown();
            this.lbTaskDescription = new Telerik.WinControls.UI.RadLabel();
            this.lBRepeatTaskStopIfLongerThan = new Telerik.WinControls.UI.RadLabel();
            this.tBTaskDescription = new Telerik.WinControls.UI.RadTextBox();
            this.cBAddSQLConn = new System.Windows.Forms.CheckBox();
            this.cBGetWindowsUser = new System.Windows.Forms.CheckBox();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.lbUserPassword = new Telerik.WinControls.UI.RadLabel();
            this.tBUserPassword = new Telerik.WinControls.UI.RadTextBox();
            this.tBUserWindows = new Telerik.WinControls.UI.RadTextBox();
            this.lbUserWindows = new Telerik.WinControls.UI.RadLabel();
            this.tBTaskName = new Telerik.WinControls.UI.RadTextBox();
            this.lbTaskName = new Telerik.WinControls.UI.RadLabel();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.butZapisz = new System.Windows.Forms.Button();
            this.butGeneruj = new System.Windows.Forms.Button();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            ((System.ComponentModel.ISupportInitialize)(this.gBConfiguration)).BeginInit();
            this.gBConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBTaskParameters)).BeginInit();
            this.gBTaskParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBDownloadProducts)).BeginInit();
            this.gBDownloadProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBCustomers)).BeginInit();
            this.gBCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductsImportConfiguration)).BeginInit();
            this.gBProductsImportConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBSendWarehousesQuantity)).BeginInit();
            this.gBSendWarehousesQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBAllegro)).BeginInit();
            this.gBAllegro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBBackupDatabase)).BeginInit();
            this.gBBackupDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBInvoiceOrReceipt)).BeginInit();
            this.gBInvoiceOrReceipt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBSendInvoicesFromSubiekt)).BeginInit();
            this.gBSendInvoicesFromSubiekt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductParameters)).BeginInit();
            this.gBProductParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductsConfiguration)).BeginInit();
            this.gBProductsConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductsModified)).BeginInit();
            this.gBProductsModified.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBUpdateMethods)).BeginInit();
            this.gBUpdateMethods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rBUpdateFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBUpdateIncremential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBUpdateFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrdersOrProdcuts)).BeginInit();
            this.gBOrdersOrProdcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rBDownloadProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBProductsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBSendWarehousesQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBAllegro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBBackupDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBSendInvoicesFromSubiekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBProductParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBInvoiceOrReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrdersConfig)).BeginInit();
            this.gBOrdersConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrdersAllegro)).BeginInit();
            this.gBOrdersAllegro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBUpdateOrders)).BeginInit();
            this.gBUpdateOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrderFlags)).BeginInit();
            this.gBOrderFlags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrderStatuses)).BeginInit();
            this.gBOrderStatuses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBTaskName)).BeginInit();
            this.gBTaskName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBTaskSchedulerSettings)).BeginInit();
            this.gBTaskSchedulerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbDateTaskSchedulerStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTaskDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lBRepeatTaskStopIfLongerThan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBTaskDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBUserPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBUserWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBTaskName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTaskName)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gBConfiguration
            // 
            this.gBConfiguration.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBConfiguration.Controls.Add(this.gBTaskParameters);
            this.gBConfiguration.Controls.Add(this.gBTaskName);
            this.gBConfiguration.HeaderText = "Konfiguracja";
            this.gBConfiguration.Location = new System.Drawing.Point(12, 12);
            this.gBConfiguration.Name = "gBConfiguration";
            this.gBConfiguration.Size = new System.Drawing.Size(986, 985);
            this.gBConfiguration.TabIndex = 0;
            this.gBConfiguration.TabStop = false;
            this.gBConfiguration.Text = "Konfiguracja";
            this.gBConfiguration.ThemeName = "Windows11Dark";
            // 
            // gBTaskParameters
            // 
            this.gBTaskParameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBTaskParameters.Controls.Add(this.gBDownloadProducts);
            this.gBTaskParameters.Controls.Add(this.gBCustomers);
            this.gBTaskParameters.Controls.Add(this.gBProductsImportConfiguration);
            this.gBTaskParameters.Controls.Add(this.gBSendWarehousesQuantity);
            this.gBTaskParameters.Controls.Add(this.gBAllegro);
            this.gBTaskParameters.Controls.Add(this.gBBackupDatabase);
            this.gBTaskParameters.Controls.Add(this.gBInvoiceOrReceipt);
            this.gBTaskParameters.Controls.Add(this.gBSendInvoicesFromSubiekt);
            this.gBTaskParameters.Controls.Add(this.gBProductParameters);
            this.gBTaskParameters.Controls.Add(this.gBProductsConfiguration);
            this.gBTaskParameters.Controls.Add(this.gBOrdersOrProdcuts);
            this.gBTaskParameters.Controls.Add(this.gBOrdersConfig);
            this.gBTaskParameters.HeaderText = "Parametry zada≈Ñ";
            this.gBTaskParameters.Location = new System.Drawing.Point(7, 317);
            this.gBTaskParameters.Name = "gBTaskParameters";
            this.gBTaskParameters.Size = new System.Drawing.Size(974, 663);
            this.gBTaskParameters.TabIndex = 2;
            this.gBTaskParameters.TabStop = false;
            this.gBTaskParameters.Text = "Parametry zada≈Ñ";
            this.gBTaskParameters.ThemeName = "Windows11Dark";
            // 
            // gBDownloadProducts
            // 
            this.gBDownloadProducts.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBDownloadProducts.Controls.Add(this.cBDownloadProductsConfig);
            this.gBDownloadProducts.HeaderText = "Zamiana wersji produktu na g≈Ç√≥wny produkt";
            this.gBDownloadProducts.Location = new System.Drawing.Point(9, 615);
            this.gBDownloadProducts.Name = "gBDownloadProducts";
            this.gBDownloadProducts.Size = new System.Drawing.Size(266, 43);
            this.gBDownloadProducts.TabIndex = 15;
            this.gBDownloadProducts.TabStop = false;
            this.gBDownloadProducts.Text = "Zamiana wersji produktu na g≈Ç√≥wny produkt";
            this.gBDownloadProducts.ThemeName = "Windows11Dark";
            // 
            // cBDownloadProductsConfig
            // 
            this.cBDownloadProductsConfig.AutoSize = true;
            this.cBDownloadProductsConfig.Location = new System.Drawing.Point(5, 20);
            this.cBDownloadProductsConfig.Name = "cBDownloadProductsConfig";
            this.cBDownloadProductsConfig.Size = new System.Drawing.Size(193, 17);
            this.cBDownloadProductsConfig.TabIndex = 0;
            this.cBDownloadProductsConfig.Text = "Zamiana wersji produktu na g≈Ç√≥wny produkt";
            this.cBDownloadProductsConfig.UseVisualStyleBackColor = true;
            this.cBDownloadProductsConfig.CheckedChanged += new System.EventHandler(this.cBDownloadProductsConfig_CheckedChanged);
            // 
            // gBCustomers
            // 
            this.gBCustomers.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBCustomers.Controls.Add(this.cBKlientImport);
            this.gBCustomers.Controls.Add(this.cBKlientEksport);
            this.gBCustomers.HeaderText = "Import/eksport Klient√≥w";
            this.gBCustomers.Location = new System.Drawing.Point(553, 211);
            this.gBCustomers.Name = "gBCustomers";
            this.gBCustomers.Size = new System.Drawing.Size(226, 60);
            this.gBCustomers.TabIndex = 14;
            this.gBCustomers.TabStop = false;
            this.gBCustomers.Text = "Import/eksport Klient√≥w";
            this.gBCustomers.ThemeName = "Windows11Dark";
            this.gBCustomers.Visible = false;
            // 
            // cBKlientImport
            // 
            this.cBKlientImport.AutoSize = true;
            this.cBKlientImport.Location = new System.Drawing.Point(5, 40);
            this.cBKlientImport.Name = "cBKlientImport";
            this.cBKlientImport.Size = new System.Drawing.Size(184, 17);
            this.cBKlientImport.TabIndex = 1;
            this.cBKlientImport.Text = "Import Klient√≥w z arkusza excel";
            this.cBKlientImport.UseVisualStyleBackColor = true;
            this.cBKlientImport.Visible = false;
            this.cBKlientImport.CheckedChanged += new System.EventHandler(this.cBKlientImport_CheckedChanged);
            // 
            // cBKlientEksport
            // 
            this.cBKlientEksport.AutoSize = true;
            this.cBKlientEksport.Location = new System.Drawing.Point(5, 20);
            this.cBKlientEksport.Name = "cBKlientEksport";
            this.cBKlientEksport.Size = new System.Drawing.Size(161, 17);
            this.cBKlientEksport.TabIndex = 0;
            this.cBKlientEksport.Text = "Eksport Klient√≥w do arkusza";
            this.cBKlientEksport.UseVisualStyleBackColor = true;
            this.cBKlientEksport.Visible = false;
            this.cBKlientEksport.CheckedChanged += new System.EventHandler(this.cBKlientEksport_CheckedChanged);
            // 
            // gBProductsImportConfiguration
            // 
            this.gBProductsImportConfiguration.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBProductsImportConfiguration.Controls.Add(this.cBProductsImport);
            this.gBProductsImportConfiguration.HeaderText = "Import produkt√≥w";
            this.gBProductsImportConfiguration.Location = new System.Drawing.Point(9, 211);
            this.gBProductsImportConfiguration.Name = "gBProductsImportConfiguration";
            this.gBProductsImportConfiguration.Size = new System.Drawing.Size(226, 60);
            this.gBProductsImportConfiguration.TabIndex = 13;
            this.gBProductsImportConfiguration.TabStop = false;
            this.gBProductsImportConfiguration.Text = "Import produkt√≥w";
            this.gBProductsImportConfiguration.ThemeName = "Windows11Dark";
            // 
            // cBProductsImport
            // 
            this.cBProductsImport.AutoSize = true;
            this.cBProductsImport.Location = new System.Drawing.Point(12, 20);
            this.cBProductsImport.Name = "cBProductsImport";
            this.cBProductsImport.Size = new System.Drawing.Size(197, 17);
            this.cBProductsImport.TabIndex = 0;
            this.cBProductsImport.Text = "Import produkt√≥w w arkusza excel";
            this.cBProductsImport.UseVisualStyleBackColor = true;
            // 
            // gBSendWarehousesQuantity
            // 
            this.gBSendWarehousesQuantity.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBSendWarehousesQuantity.Controls.Add(this.cBSendWarehousesQuantity);
            this.gBSendWarehousesQuantity.HeaderText = "Wysy≈Çanie stan√≥w z Subiekta";
            this.gBSendWarehousesQuantity.Location = new System.Drawing.Point(241, 211);
            this.gBSendWarehousesQuantity.Name = "gBSendWarehousesQuantity";
            this.gBSendWarehousesQuantity.Size = new System.Drawing.Size(265, 60);
            this.gBSendWarehousesQuantity.TabIndex = 12;
            this.gBSendWarehousesQuantity.TabStop = false;
            this.gBSendWarehousesQuantity.Text = "Wysy≈Çanie stan√≥w z Subiekta";
            this.gBSendWarehousesQuantity.ThemeName = "Windows11Dark";
            // 
            // cBSendWarehousesQuantity
            // 
            this.cBSendWarehousesQuantity.AutoSize = true;
            this.cBSendWarehousesQuantity.Location = new System.Drawing.Point(6, 19);
            this.cBSendWarehousesQuantity.Name = "cBSendWarehousesQuantity";
            this.cBSendWarehousesQuantity.Size = new System.Drawing.Size(253, 17);
            this.cBSendWarehousesQuantity.TabIndex = 0;
            this.cBSendWarehousesQuantity.Text = "Wysy≈Çanie stan√≥w z wybranych magazyn√≥w";
            this.cBSendWarehousesQuantity.UseVisualStyleBackColor = true;
            // 
            // gBAllegro
            // 
            this.gBAllegro.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBAllegro.Controls.Add(this.cbAllegroTylkoRoznica);
            this.gBAllegro.Controls.Add(this.cbAllegroSprawdzanieAukcji);
            this.gBAllegro.Controls.Add(this.cbAllegroWznawianieOferty);
            this.gBAllegro.Controls.Add(this.cbAllegroPorownywanie);
            this.gBAllegro.Controls.Add(this.cBAllegroOferta);
            this.gBAllegro.Controls.Add(this.cbAllegroPrzyrostowa);
            this.gBAllegro.Controls.Add(this.cbAllegroCeny);
            this.gBAllegro.Controls.Add(this.cBAllegroStany);
            this.gBAllegro.HeaderText = "Allegro";
            this.gBAllegro.Location = new System.Drawing.Point(553, 469);
            this.gBAllegro.Name = "gBAllegro";
            this.gBAllegro.Size = new System.Drawing.Size(416, 140);
            this.gBAllegro.TabIndex = 11;
            this.gBAllegro.TabStop = false;
            this.gBAllegro.Text = "Allegro";
            this.gBAllegro.ThemeName = "Windows11Dark";
            // 
            // cbAllegroTylkoRoznica
            // 
            this.cbAllegroTylkoRoznica.AutoSize = true;
            this.cbAllegroTylkoRoznica.Location = new System.Drawing.Point(141, 95);
            this.cbAllegroTylkoRoznica.Name = "cbAllegroTylkoRoznica";
            this.cbAllegroTylkoRoznica.Size = new System.Drawing.Size(157, 17);
            this.cbAllegroTylkoRoznica.TabIndex = 7;
            this.cbAllegroTylkoRoznica.Text = "Tylko aukcje z r√≥≈ºnicƒÖ";
            this.cbAllegroTylkoRoznica.UseVisualStyleBackColor = true;
            this.cbAllegroTylkoRoznica.CheckedChanged += new System.EventHandler(this.cbAllegroTylkoRoznica_CheckedChanged);
            // 
            // cbAllegroSprawdzanieAukcji
            // 
            this.cbAllegroSprawdzanieAukcji.AutoSize = true;
            this.cbAllegroSprawdzanieAukcji.Location = new System.Drawing.Point(269, 63);
            this.cbAllegroSprawdzanieAukcji.Name = "cbAllegroSprawdzanieAukcji";
            this.cbAllegroSprawdzanieAukcji.Size = new System.Drawing.Size(125, 17);
            this.cbAllegroSprawdzanieAukcji.TabIndex = 6;
            this.cbAllegroSprawdzanieAukcji.Text = "Sprawdzanie aukcji";
            this.cbAllegroSprawdzanieAukcji.UseVisualStyleBackColor = true;
            this.cbAllegroSprawdzanieAukcji.CheckedChanged += new System.EventHandler(this.cbAllegroSprawdzanieAukcji_CheckedChanged);
            // 
            // cbAllegroWznawianieOferty
            // 
            this.cbAllegroWznawianieOferty.AutoSize = true;
            this.cbAllegroWznawianieOferty.Location = new System.Drawing.Point(141, 63);
            this.cbAllegroWznawianieOferty.Name = "cbAllegroWznawianieOferty";
            this.cbAllegroWznawianieOferty.Size = new System.Drawing.Size(122, 17);
            this.cbAllegroWznawianieOferty.TabIndex = 5;
            this.cbAllegroWznawianieOferty.Text = "Wznawianie ofert";
            this.cbAllegroWznawianieOferty.UseVisualStyleBackColor = true;
            this.cbAllegroWznawianieOferty.CheckedChanged += new System.EventHandler(this.cbAllegroWznawianieOferty_CheckedChanged);
            // 
            // cbAllegroPorownywanie
            // 
            this.cbAllegroPorownywanie.AutoSize = true;
            this.cbAllegroPorownywanie.Location = new System.Drawing.Point(7, 63);
            this.cbAllegroPorownywanie.Name = "cbAllegroPorownywanie";
            this.cbAllegroPorownywanie.Size = new System.Drawing.Size(135, 17);
            this.cbAllegroPorownywanie.TabIndex = 4;
            this.cbAllegroPorownywanie.Text = "Pe≈Çne por√≥wnanie";
            this.cbAllegroPorownywanie.UseVisualStyleBackColor = true;
            this.cbAllegroPorownywanie.CheckedChanged += new System.EventHandler(this.cbAllegroPorownywanie_CheckedChanged);
            // 
            // cBAllegroOferta
            // 
            this.cBAllegroOferta.AutoSize = true;
            this.cBAllegroOferta.Location = new System.Drawing.Point(141, 20);
            this.cBAllegroOferta.Name = "cBAllegroOferta";
            this.cBAllegroOferta.Size = new System.Drawing.Size(120, 17);
            this.cBAllegroOferta.TabIndex = 3;
            this.cBAllegroOferta.Text = "Tw√≥rcy ofert Alegro";
            this.cBAllegroOferta.UseVisualStyleBackColor = true;
            this.cBAllegroOferta.CheckedChanged += new System.EventHandler(this.cBAllegroOferta_CheckedChanged);
            // 
            // cbAllegroPrzyrostowa
            // 
            this.cbAllegroPrzyrostowa.AutoSize = true;
            this.cbAllegroPrzyrostowa.Location = new System.Drawing.Point(141, 40);
            this.cbAllegroPrzyrostowa.Name = "cbAllegroPrzyrostowa";
            this.cbAllegroPrzyrostowa.Size = new System.Drawing.Size(153, 17);
            this.cbAllegroPrzyrostowa.TabIndex = 2;
            this.cbAllegroPrzyrostowa.Text = "Aktualizacja przyrostowa";
            this.cbAllegroPrzyrostowa.UseVisualStyleBackColor = true;
            this.cbAllegroPrzyrostowa.CheckedChanged += new System.EventHandler(this.cbAllegroPrzyrostowa_CheckedChanged);
            // 
            // cbAllegroCeny
            // 
            this.cbAllegroCeny.AutoSize = true;
            this.cbAllegroCeny.Location = new System.Drawing.Point(7, 40);
            this.cbAllegroCeny.Name = "cbAllegroCeny";
            this.cbAllegroCeny.Size = new System.Drawing.Size(108, 17);
            this.cbAllegroCeny.TabIndex = 1;
            this.cbAllegroCeny.Text = "Aktualizacja cen";
            this.cbAllegroCeny.UseVisualStyleBackColor = true;
            this.cbAllegroCeny.CheckedChanged += new System.EventHandler(this.cbAllegroCeny_CheckedChanged);
            // 
            // cBAllegroStany
            // 
            this.cBAllegroStany.AutoSize = true;
            this.cBAllegroStany.Location = new System.Drawing.Point(7, 20);
            this.cBAllegroStany.Name = "cBAllegroStany";
            this.cBAllegroStany.Size = new System.Drawing.Size(128, 17);
            this.cBAllegroStany.TabIndex = 0;
            this.cBAllegroStany.Text = "Aktualizacja stanu sp";
            this.cBAllegroStany.UseVisualStyleBackColor = true;
            this.cBAllegroStany.CheckedChanged += new System.EventHandler(this.cBAllegroStany_CheckedChanged);
            // 
            // gBBackupDatabase
            // 
            this.gBBackupDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBBackupDatabase.Controls.Add(this.cBBackupDatabase);
            this.gBBackupDatabase.HeaderText = "Backup Wapro";
            this.gBBackupDatabase.Location = new System.Drawing.Point(9, 564);
            this.gBBackupDatabase.Name = "gBBackupDatabase";
            this.gBBackupDatabase.Size = new System.Drawing.Size(150, 45);
            this.gBBackupDatabase.TabIndex = 10;
            this.gBBackupDatabase.TabStop = false;
            this.gBBackupDatabase.Text = "Backup Wapro";
            this.gBBackupDatabase.ThemeName = "Windows11Dark";
            // 
            // cBBackupDatabase
            // 
            this.cBBackupDatabase.AutoSize = true;
            this.cBBackupDatabase.Location = new System.Drawing.Point(12, 20);
            this.cBBackupDatabase.Name = "cBBackupDatabase";
            this.cBBackupDatabase.Size = new System.Drawing.Size(107, 17);
            this.cBBackupDatabase.TabIndex = 0;
            this.cBBackupDatabase.Text = "Szyfruj bazƒô Wapro";
            this.cBBackupDatabase.UseVisualStyleBackColor = true;
            // 
            // gBInvoiceOrReceipt
            // 
            this.gBInvoiceOrReceipt.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBInvoiceOrReceipt.Controls.Add(this.cBDownloadInvoices);
            this.gBInvoiceOrReceipt.Controls.Add(this.cBDownloadReceipts);
            this.gBInvoiceOrReceipt.HeaderText = "Paragony i Faktury";
            this.gBInvoiceOrReceipt.Location = new System.Drawing.Point(165, 564);
            this.gBInvoiceOrReceipt.Name = "gBInvoiceOrReceipt";
            this.gBInvoiceOrReceipt.Size = new System.Drawing.Size(318, 45);
            this.gBInvoiceOrReceipt.TabIndex = 5;
            this.gBInvoiceOrReceipt.TabStop = false;
            this.gBInvoiceOrReceipt.Text = "Paragony i Faktury";
            this.gBInvoiceOrReceipt.ThemeName = "Windows11Dark";
            // 
            // cBDownloadInvoices
            // 
            this.cBDownloadInvoices.AutoSize = true;
            this.cBDownloadInvoices.Location = new System.Drawing.Point(141, 20);
            this.cBDownloadInvoices.Name = "cBDownloadInvoices";
            this.cBDownloadInvoices.Size = new System.Drawing.Size(103, 17);
            this.cBDownloadInvoices.TabIndex = 1;
            this.cBDownloadInvoices.Text = "Pobieranie faktur";
            this.cBDownloadInvoices.UseVisualStyleBackColor = true;
            this.cBDownloadInvoices.CheckedChanged += new System.EventHandler(this.cBDownloadInvoices_CheckedChanged);
            // 
            // cBDownloadReceipts
            // 
            this.cBDownloadReceipts.AutoSize = true;
            this.cBDownloadReceipts.Location = new System.Drawing.Point(23, 20);
            this.cBDownloadReceipts.Name = "cBDownloadReceipts";
            this.cBDownloadReceipts.Size = new System.Drawing.Size(116, 17);
            this.cBDownloadReceipts.TabIndex = 0;
            this.cBDownloadReceipts.Text = "Pobieranie paragon√≥w";
            this.cBDownloadReceipts.UseVisualStyleBackColor = true;
            this.cBDownloadReceipts.CheckedChanged += new System.EventHandler(this.cBDownloadReceipts_CheckedChanged);
            // 
            // gBSendInvoicesFromSubiekt
            // 
            this.gBSendInvoicesFromSubiekt.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBSendInvoicesFromSubiekt.Controls.Add(this.cbSendInvoicesFromSubiektOnlyReceiptEmail);
            this.gBSendInvoicesFromSubiekt.Controls.Add(this.cbSendInvoicesFromSubiektOnlyInvoiceEmail);
            this.gBSendInvoicesFromSubiekt.Controls.Add(this.cbSendInvoicesFromSubiektOnlyReceipt);
            this.gBSendInvoicesFromSubiekt.Controls.Add(this.cbSendInvoicesFromSubiektOnlyInvoice);
            this.gBSendInvoicesFromSubiekt.Controls.Add(this.cbSendInvoicesFromSubiekt);
            this.gBSendInvoicesFromSubiekt.HeaderText = "Faktury i paragony";
            this.gBSendInvoicesFromSubiekt.Location = new System.Drawing.Point(9, 469);
            this.gBSendInvoicesFromSubiekt.Name = "gBSendInvoicesFromSubiekt";
            this.gBSendInvoicesFromSubiekt.Size = new System.Drawing.Size(538, 92);
            this.gBSendInvoicesFromSubiekt.TabIndex = 7;
            this.gBSendInvoicesFromSubiekt.TabStop = false;
            this.gBSendInvoicesFromSubiekt.Text = "Faktury i paragony";
            this.gBSendInvoicesFromSubiekt.ThemeName = "Windows11Dark";
            // 
            // cbSendInvoicesFromSubiektOnlyReceiptEmail
            // 
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.AutoSize = true;
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.Location = new System.Drawing.Point(242, 65);
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.Name = "cbSendInvoicesFromSubiektOnlyReceiptEmail";
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.Size = new System.Drawing.Size(273, 17);
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.TabIndex = 4;
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.Text = "Wysy≈Çanie tylko paragon√≥w z NAJNOWSZYM emailem";
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.UseVisualStyleBackColor = true;
            this.cbSendInvoicesFromSubiektOnlyReceiptEmail.CheckedChanged += new System.EventHandler(this.cbSendInvoicesFromSubiektOnlyReceiptEmail_CheckedChanged);
            // 
            // cbSendInvoicesFromSubiektOnlyInvoiceEmail
            // 
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.AutoSize = true;
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.Location = new System.Drawing.Point(242, 42);
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.Name = "cbSendInvoicesFromSubiektOnlyInvoiceEmail";
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.Size = new System.Drawing.Size(263, 17);
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.TabIndex = 3;
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.Text = "Wysy≈Çanie tylko paragon√≥w z NAJNOWSZYM emailem";
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.UseVisualStyleBackColor = true;
            this.cbSendInvoicesFromSubiektOnlyInvoiceEmail.CheckedChanged += new System.EventHandler(this.cbSendInvoicesFromSubiektOnlyInvoiceEmail_CheckedChanged);
            // 
            // cbSendInvoicesFromSubiektOnlyReceipt
            // 
            this.cbSendInvoicesFromSubiektOnlyReceipt.AutoSize = true;
            this.cbSendInvoicesFromSubiektOnlyReceipt.Location = new System.Drawing.Point(9, 65);
            this.cbSendInvoicesFromSubiektOnlyReceipt.Name = "cbSendInvoicesFromSubiektOnlyReceipt";
            this.cbSendInvoicesFromSubiektOnlyReceipt.Size = new System.Drawing.Size(227, 17);
            this.cbSendInvoicesFromSubiektOnlyReceipt.TabIndex = 2;
            this.cbSendInvoicesFromSubiektOnlyReceipt.Text = "Wysy≈Çanie tylko paragon√≥w bez SMS i EMAIL";
            this.cbSendInvoicesFromSubiektOnlyReceipt.UseVisualStyleBackColor = true;
            this.cbSendInvoicesFromSubiektOnlyReceipt.CheckedChanged += new System.EventHandler(this.cbSendInvoicesFromSubiektOnlyReceipt_CheckedChanged);
            // 
            // cbSendInvoicesFromSubiektOnlyInvoice
            // 
            this.cbSendInvoicesFromSubiektOnlyInvoice.AutoSize = true;
            this.cbSendInvoicesFromSubiektOnlyInvoice.Location = new System.Drawing.Point(9, 42);
            this.cbSendInvoicesFromSubiektOnlyInvoice.Name = "cbSendInvoicesFromSubiektOnlyInvoice";
            this.cbSendInvoicesFromSubiektOnlyInvoice.Size = new System.Drawing.Size(217, 17);
            this.cbSendInvoicesFromSubiektOnlyInvoice.TabIndex = 1;
            this.cbSendInvoicesFromSubiektOnlyInvoice.Text = "Wysy≈Çanie tylko faktur bez SMS i EMAIL";
            this.cbSendInvoicesFromSubiektOnlyInvoice.UseVisualStyleBackColor = true;
            this.cbSendInvoicesFromSubiektOnlyInvoice.CheckedChanged += new System.EventHandler(this.cbSendInvoicesFromSubiektOnlyInvoice_CheckedChanged);
            // 
            // cbSendInvoicesFromSubiekt
            // 
            this.cbSendInvoicesFromSubiekt.AutoSize = true;
            this.cbSendInvoicesFromSubiekt.Location = new System.Drawing.Point(6, 19);
            this.cbSendInvoicesFromSubiekt.Name = "cbSendInvoicesFromSubiekt";
            this.cbSendInvoicesFromSubiekt.Size = new System.Drawing.Size(141, 17);
            this.cbSendInvoicesFromSubiekt.TabIndex = 0;
            this.cbSendInvoicesFromSubiekt.Text = "Wysy≈Çanie wszystkich";
            this.cbSendInvoicesFromSubiekt.UseVisualStyleBackColor = true;
            this.cbSendInvoicesFromSubiekt.CheckedChanged += new System.EventHandler(this.cbSendInvoicesFromSubiekt_CheckedChanged);
            // 
            // gBProductParameters
            // 
            this.gBProductParameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBProductParameters.Controls.Add(this.cBProductParameters);
            this.gBProductParameters.HeaderText = "Dane zwiƒÖzane z danymi produktami";
            this.gBProductParameters.Location = new System.Drawing.Point(785, 211);
            this.gBProductParameters.Name = "gBProductParameters";
            this.gBProductParameters.Size = new System.Drawing.Size(184, 60);
            this.gBProductParameters.TabIndex = 6;
            this.gBProductParameters.TabStop = false;
            this.gBProductParameters.Text = "Dane zwiƒÖzane z danymi produktami";
            this.gBProductParameters.ThemeName = "Windows11Dark";
            // 
            // cBProductParameters
            // 
            this.cBProductParameters.AutoSize = true;
            this.cBProductParameters.Location = new System.Drawing.Point(6, 19);
            this.cBProductParameters.Name = "cBProductParameters";
            this.cBProductParameters.Size = new System.Drawing.Size(128, 17);
            this.cBProductParameters.TabIndex = 0;
            this.cBProductParameters.Text = "Zapisz dane produkt√≥w";
            this.cBProductParameters.UseVisualStyleBackColor = true;
            // 
            // gBProductsConfiguration
            // 
            this.gBProductsConfiguration.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBProductsConfiguration.Controls.Add(this.cBAddOnlyNewProducts);
            this.gBProductsConfiguration.Controls.Add(this.cBOpcjeAktualizacji);
            this.gBProductsConfiguration.Controls.Add(this.cBUpdateFullWithoutImage);
            this.gBProductsConfiguration.Controls.Add(this.cBHideNotUpdated);
            this.gBProductsConfiguration.Controls.Add(this.cBHideQuantityZero);
            this.gBProductsConfiguration.Controls.Add(this.gBProductsModified);
            this.gBProductsConfiguration.Controls.Add(this.gBUpdateMethods);
            this.gBProductsConfiguration.HeaderText = "Metoda aktualizacji / parametry / zawƒô≈ºenie produkt√≥w";
            this.gBProductsConfiguration.Location = new System.Drawing.Point(9, 90);
            this.gBProductsConfiguration.Name = "gBProductsConfiguration";
            this.gBProductsConfiguration.Size = new System.Drawing.Size(960, 120);
            this.gBProductsConfiguration.TabIndex = 4;
            this.gBProductsConfiguration.TabStop = false;
            this.gBProductsConfiguration.Text = "Metoda aktualizacji / parametry / zawƒô≈ºenie produkt√≥w";
            this.gBProductsConfiguration.ThemeName = "Windows11Dark";
            // 
            // cBAddOnlyNewProducts
            // 
            this.cBAddOnlyNewProducts.AutoSize = true;
            this.cBAddOnlyNewProducts.Location = new System.Drawing.Point(592, 44);
            this.cBAddOnlyNewProducts.Name = "cBAddOnlyNewProducts";
            this.cBAddOnlyNewProducts.Size = new System.Drawing.Size(167, 17);
            this.cBAddOnlyNewProducts.TabIndex = 8;
            this.cBAddOnlyNewProducts.Text = "Dodaj tylko nowe produkty";
            this.cBAddOnlyNewProducts.UseVisualStyleBackColor = true;
            // 
            // cBOpcjeAktualizacji
            // 
            this.cBOpcjeAktualizacji.AutoSize = true;
            this.cBOpcjeAktualizacji.Location = new System.Drawing.Point(592, 24);
            this.cBOpcjeAktualizacji.Name = "cBOpcjeAktualizacji";
            this.cBOpcjeAktualizacji.Size = new System.Drawing.Size(184, 17);
            this.cBOpcjeAktualizacji.TabIndex = 7;
            this.cBOpcjeAktualizacji.Text = "Skonfiguruj opcje aktualizacji";
            this.cBOpcjeAktualizacji.UseVisualStyleBackColor = true;
            this.cBOpcjeAktualizacji.CheckedChanged += new System.EventHandler(this.cBOpcjeAktualizacji_CheckedChanged);
            // 
            // cBUpdateFullWithoutImage
            // 
            this.cBUpdateFullWithoutImage.AutoSize = true;
            this.cBUpdateFullWithoutImage.Location = new System.Drawing.Point(390, 24);
            this.cBUpdateFullWithoutImage.Name = "cBUpdateFullWithoutImage";
            this.cBUpdateFullWithoutImage.Size = new System.Drawing.Size(171, 17);
            this.cBUpdateFullWithoutImage.TabIndex = 6;
            this.cBUpdateFullWithoutImage.Text = "Pe≈Çna aktualizacja bez zdjƒôƒá";
            this.cBUpdateFullWithoutImage.UseVisualStyleBackColor = true;
            // 
            // cBHideNotUpdated
            // 
            this.cBHideNotUpdated.AutoSize = true;
            this.cBHideNotUpdated.Location = new System.Drawing.Point(390, 44);
            this.cBHideNotUpdated.Name = "cBHideNotUpdated";
            this.cBHideNotUpdated.Size = new System.Drawing.Size(201, 17);
            this.cBHideNotUpdated.TabIndex = 5;
            this.cBHideNotUpdated.Text = "Ukryj niewystawione do aktualizacji";
            this.cBHideNotUpdated.UseVisualStyleBackColor = true;
            // 
            // cBHideQuantityZero
            // 
            this.cBHideQuantityZero.AutoSize = true;
            this.cBHideQuantityZero.Location = new System.Drawing.Point(390, 66);
            this.cBHideQuantityZero.Name = "cBHideQuantityZero";
            this.cBHideQuantityZero.Size = new System.Drawing.Size(165, 17);
            this.cBHideQuantityZero.TabIndex = 4;
            this.cBHideQuantityZero.Text = "Ukryj produkty ze stanem 0 ";
            this.cBHideQuantityZero.UseVisualStyleBackColor = true;
            // 
            // gBProductsModified
            // 
            this.gBProductsModified.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBProductsModified.Controls.Add(this.cBOnlyModifiedByDate);
            this.gBProductsModified.Controls.Add(this.cBOnlyModified);
            this.gBProductsModified.HeaderText = "Zmodyfikowane produkty";
            this.gBProductsModified.Location = new System.Drawing.Point(184, 19);
            this.gBProductsModified.Name = "gBProductsModified";
            this.gBProductsModified.Size = new System.Drawing.Size(200, 90);
            this.gBProductsModified.TabIndex = 3;
            this.gBProductsModified.TabStop = false;
            this.gBProductsModified.Text = "Zmodyfikowane produkty";
            this.gBProductsModified.ThemeName = "Windows11Dark";
            // 
            // cBOnlyModifiedByDate
            // 
            this.cBOnlyModifiedByDate.AutoSize = true;
            this.cBOnlyModifiedByDate.Location = new System.Drawing.Point(6, 42);
            this.cBOnlyModifiedByDate.Name = "cBOnlyModifiedByDate";
            this.cBOnlyModifiedByDate.Size = new System.Drawing.Size(185, 17);
            this.cBOnlyModifiedByDate.TabIndex = 3;
            this.cBOnlyModifiedByDate.Text = "Zmodyfikowane po dacie od";
            this.cBOnlyModifiedByDate.UseVisualStyleBackColor = true;
            this.cBOnlyModifiedByDate.CheckedChanged += new System.EventHandler(this.cBOnlyModifiedByDate_CheckedChanged);
            // 
            // cBOnlyModified
            // 
            this.cBOnlyModified.AutoSize = true;
            this.cBOnlyModified.Location = new System.Drawing.Point(6, 20);
            this.cBOnlyModified.Name = "cBOnlyModified";
            this.cBOnlyModified.Size = new System.Drawing.Size(135, 17);
            this.cBOnlyModified.TabIndex = 2;
            this.cBOnlyModified.Text = "Tylko zmodyfikowane";
            this.cBOnlyModified.UseVisualStyleBackColor = true;
            this.cBOnlyModified.CheckedChanged += new System.EventHandler(this.cBOnlyModified_CheckedChanged);
            // 
            // gBUpdateMethods
            // 
            this.gBUpdateMethods.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBUpdateMethods.Controls.Add(this.rBUpdateFast);
            this.gBUpdateMethods.Controls.Add(this.rBUpdateIncremential);
            this.gBUpdateMethods.Controls.Add(this.rBUpdateFull);
            this.gBUpdateMethods.HeaderText = "Metoda aktualizacji";
            this.gBUpdateMethods.Location = new System.Drawing.Point(7, 19);
            this.gBUpdateMethods.Name = "gBUpdateMethods";
            this.gBUpdateMethods.Size = new System.Drawing.Size(171, 90);
            this.gBUpdateMethods.TabIndex = 1;
            this.gBUpdateMethods.TabStop = false;
            this.gBUpdateMethods.Text = "Metoda aktualizacji";
            this.gBUpdateMethods.ThemeName = "Windows11Dark";
            // 
            // rBUpdateFast
            // 
            this.rBUpdateFast.Location = new System.Drawing.Point(16, 63);
            this.rBUpdateFast.Name = "rBUpdateFast";
            this.rBUpdateFast.Size = new System.Drawing.Size(96, 18);
            this.rBUpdateFast.TabIndex = 2;
            this.rBUpdateFast.Text = "Aktualizacja cen";
            this.rBUpdateFast.CheckStateChanged += new System.EventHandler(this.rBUpdateFast_CheckedChanged);
            // 
            // rBUpdateIncremential
            // 
            this.rBUpdateIncremential.Location = new System.Drawing.Point(16, 42);
            this.rBUpdateIncremential.Name = "rBUpdateIncremential";
            this.rBUpdateIncremential.Size = new System.Drawing.Size(123, 18);
            this.rBUpdateIncremential.TabIndex = 1;
            this.rBUpdateIncremential.Text = "Aktualizacja przyrostowa";
            // 
            // rBUpdateFull
            // 
            this.rBUpdateFull.Location = new System.Drawing.Point(16, 19);
            this.rBUpdateFull.Name = "rBUpdateFull";
            this.rBUpdateFull.Size = new System.Drawing.Size(109, 18);
            this.rBUpdateFull.TabIndex = 0;
            this.rBUpdateFull.Text = "Pe≈Çna aktualizacja";
            // 
            // gBOrdersOrProdcuts
            // 
            this.gBOrdersOrProdcuts.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBOrdersOrProdcuts.Controls.Add(this.rBDownloadProducts);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBCustomers);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBProductsImport);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBSendWarehousesQuantity);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBAllegro);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBBackupDatabase);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBSendInvoicesFromSubiekt);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBProductParameters);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBInvoiceOrReceipt);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBOrders);
            this.gBOrdersOrProdcuts.Controls.Add(this.rBProducts);
            this.gBOrdersOrProdcuts.HeaderText = "Parametry programu";
            this.gBOrdersOrProdcuts.Location = new System.Drawing.Point(9, 20);
            this.gBOrdersOrProdcuts.Name = "gBOrdersOrProdcuts";
            this.gBOrdersOrProdcuts.Size = new System.Drawing.Size(960, 69);
            this.gBOrdersOrProdcuts.TabIndex = 3;
            this.gBOrdersOrProdcuts.TabStop = false;
            this.gBOrdersOrProdcuts.Text = "Parametry programu";
            this.gBOrdersOrProdcuts.ThemeName = "Windows11Dark";
            // 
            // rBDownloadProducts
            // 
            this.rBDownloadProducts.Location = new System.Drawing.Point(758, 43);
            this.rBDownloadProducts.Name = "rBDownloadProducts";
            this.rBDownloadProducts.Size = new System.Drawing.Size(180, 18);
            this.rBDownloadProducts.TabIndex = 12;
            this.rBDownloadProducts.Text = "Zamiana wersji produktu na g≈Ç√≥wny";
            this.rBDownloadProducts.CheckStateChanged += new System.EventHandler(this.rBDownloadProducts_CheckStateChanged);
            // 
            // rBCustomers
            // 
            this.rBCustomers.Location = new System.Drawing.Point(676, 19);
            this.rBCustomers.Name = "rBCustomers";
            this.rBCustomers.Size = new System.Drawing.Size(137, 18);
            this.rBCustomers.TabIndex = 11;
            this.rBCustomers.Text = "ZarzƒÖdzanie klientami";
            this.rBCustomers.Visible = false;
            this.rBCustomers.CheckStateChanged += new System.EventHandler(this.rBCustomers_CheckStateChanged);
            // 
            // rBProductsImport
            // 
            this.rBProductsImport.Location = new System.Drawing.Point(442, 43);
            this.rBProductsImport.Name = "rBProductsImport";
            this.rBProductsImport.Size = new System.Drawing.Size(159, 18);
            this.rBProductsImport.TabIndex = 10;
            this.rBProductsImport.Text = "Import produkt√≥w";
            this.rBProductsImport.CheckStateChanged += new System.EventHandler(this.rBProductsImport_CheckStateChanged);
            // 
            // rBSendWarehousesQuantity
            // 
            this.rBSendWarehousesQuantity.Location = new System.Drawing.Point(431, 19);
            this.rBSendWarehousesQuantity.Name = "rBSendWarehousesQuantity";
            this.rBSendWarehousesQuantity.Size = new System.Drawing.Size(239, 18);
            this.rBSendWarehousesQuantity.TabIndex = 9;
            this.rBSendWarehousesQuantity.Text = "Tylko wysy≈Çanie stan√≥w z wybranych mag.";
            this.rBSendWarehousesQuantity.CheckStateChanged += new System.EventHandler(this.rBSendWarehousesQuantity_CheckStateChanged);
            // 
            // rBAllegro
            // 
            this.rBAllegro.Location = new System.Drawing.Point(170, 19);
            this.rBAllegro.Name = "rBAllegro";
            this.rBAllegro.Size = new System.Drawing.Size(129, 18);
            this.rBAllegro.TabIndex = 8;
            this.rBAllegro.Text = "Parametry Allegro";
            this.rBAllegro.CheckStateChanged += new System.EventHandler(this.rBAllegro_CheckedChanged);
            // 
            // rBBackupDatabase
            // 
            this.rBBackupDatabase.Location = new System.Drawing.Point(25, 43);
            this.rBBackupDatabase.Name = "rBBackupDatabase";
            this.rBBackupDatabase.Size = new System.Drawing.Size(114, 18);
            this.rBBackupDatabase.TabIndex = 7;
            this.rBBackupDatabase.Text = "Backup bazy Wapro";
            this.rBBackupDatabase.CheckStateChanged += new System.EventHandler(this.rBBackupDatabase_CheckedChanged);
            // 
            // rBSendInvoicesFromSubiekt
            // 
            this.rBSendInvoicesFromSubiekt.Location = new System.Drawing.Point(288, 43);
            this.rBSendInvoicesFromSubiekt.Name = "rBSendInvoicesFromSubiekt";
            this.rBSendInvoicesFromSubiekt.Size = new System.Drawing.Size(132, 18);
            this.rBSendInvoicesFromSubiekt.TabIndex = 4;
            this.rBSendInvoicesFromSubiekt.Text = "Faktury i paragony";
            this.rBSendInvoicesFromSubiekt.CheckStateChanged += new System.EventHandler(this.rBSendInvoicesFromSubiekt_CheckedChanged);
            // 
            // rBProductParameters
            // 
            this.rBProductParameters.Location = new System.Drawing.Point(305, 19);
            this.rBProductParameters.Name = "rBProductParameters";
            this.rBProductParameters.Size = new System.Drawing.Size(120, 18);
            this.rBProductParameters.TabIndex = 3;
            this.rBProductParameters.Text = "Parametry produkt√≥w";
            this.rBProductParameters.CheckStateChanged += new System.EventHandler(this.rBProductParameters_CheckedChanged);
            // 
            // rBInvoiceOrReceipt
            // 
            this.rBInvoiceOrReceipt.Location = new System.Drawing.Point(148, 43);
            this.rBInvoiceOrReceipt.Name = "rBInvoiceOrReceipt";
            this.rBInvoiceOrReceipt.Size = new System.Drawing.Size(118, 18);
            this.rBInvoiceOrReceipt.TabIndex = 2;
            this.rBInvoiceOrReceipt.Text = "Faktury i paragony";
            this.rBInvoiceOrReceipt.CheckStateChanged += new System.EventHandler(this.rBInvoiceOrReceipt_CheckedChanged);
            // 
            // rBOrders
            // 
            this.rBOrders.Location = new System.Drawing.Point(616, 43);
            this.rBOrders.Name = "rBOrders";
            this.rBOrders.Size = new System.Drawing.Size(136, 18);
            this.rBOrders.TabIndex = 1;
            this.rBOrders.Text = "Zam√≥wienia";
            this.rBOrders.CheckStateChanged += new System.EventHandler(this.rBOrders_CheckedChanged);
            // 
            // rBProducts
            // 
            this.rBProducts.Location = new System.Drawing.Point(24, 19);
            this.rBProducts.Name = "rBProducts";
            this.rBProducts.Size = new System.Drawing.Size(137, 18);
            this.rBProducts.TabIndex = 0;
            this.rBProducts.Text = "Tylko eksport produkt√≥w";
            this.rBProducts.CheckStateChanged += new System.EventHandler(this.rBProducts_CheckedChanged);
            // 
            // gBOrdersConfig
            // 
            this.gBOrdersConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBOrdersConfig.Controls.Add(this.gBOrdersAllegro);
            this.gBOrdersConfig.Controls.Add(this.cBDownloadOrdersWithoutPaymentTransaction);
            this.gBOrdersConfig.Controls.Add(this.gBUpdateOrders);
            this.gBOrdersConfig.Controls.Add(this.cBDownloadOrders);
            this.gBOrdersConfig.Controls.Add(this.cBUpdateOrders);
            this.gBOrdersConfig.Controls.Add(this.gBOrderFlags);
            this.gBOrdersConfig.Controls.Add(this.gBOrderStatuses);
            this.gBOrdersConfig.HeaderText = "Konfiguracja pobierania i aktualizacji zam√≥wie≈Ñ";
            this.gBOrdersConfig.Location = new System.Drawing.Point(9, 272);
            this.gBOrdersConfig.Name = "gBOrdersConfig";
            this.gBOrdersConfig.Size = new System.Drawing.Size(960, 191);
            this.gBOrdersConfig.TabIndex = 2;
            this.gBOrdersConfig.TabStop = false;
            this.gBOrdersConfig.Text = "Konfiguracja pobierania i aktualizacji zam√≥wie≈Ñ";
            this.gBOrdersConfig.ThemeName = "Windows11Dark";
            // 
            // gBOrdersAllegro
            // 
            this.gBOrdersAllegro.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBOrdersAllegro.Controls.Add(this.cBDownloadOrdersAllegrByUpdate);
            this.gBOrdersAllegro.Controls.Add(this.cBDownloadOrdersAllegro);
            this.gBOrdersAllegro.HeaderText = "Pobieranie zam√≥wie≈Ñ z Allegro";
            this.gBOrdersAllegro.Location = new System.Drawing.Point(546, 14);
            this.gBOrdersAllegro.Name = "gBOrdersAllegro";
            this.gBOrdersAllegro.Size = new System.Drawing.Size(327, 73);
            this.gBOrdersAllegro.TabIndex = 10;
            this.gBOrdersAllegro.TabStop = false;
            this.gBOrdersAllegro.Text = "Pobieranie zam√≥wie≈Ñ z Allegro";
            this.gBOrdersAllegro.ThemeName = "Windows11Dark";
            // 
            // cBDownloadOrdersAllegrByUpdate
            // 
            this.cBDownloadOrdersAllegrByUpdate.AutoSize = true;
            this.cBDownloadOrdersAllegrByUpdate.Location = new System.Drawing.Point(5, 41);
            this.cBDownloadOrdersAllegrByUpdate.Name = "cBDownloadOrdersAllegrByUpdate";
            this.cBDownloadOrdersAllegrByUpdate.Size = new System.Drawing.Size(188, 17);
            this.cBDownloadOrdersAllegrByUpdate.TabIndex = 8;
            this.cBDownloadOrdersAllegrByUpdate.Text = "Pobieranie przez aktualizacjƒô numeru";
            this.cBDownloadOrdersAllegrByUpdate.UseVisualStyleBackColor = true;
            this.cBDownloadOrdersAllegrByUpdate.CheckedChanged += new System.EventHandler(this.cBDownloadOrdersAllegrByUpdate_CheckedChanged);
            // 
            // cBDownloadOrdersAllegro
            // 
            this.cBDownloadOrdersAllegro.AutoSize = true;
            this.cBDownloadOrdersAllegro.Location = new System.Drawing.Point(5, 21);
            this.cBDownloadOrdersAllegro.Name = "cBDownloadOrdersAllegro";
            this.cBDownloadOrdersAllegro.Size = new System.Drawing.Size(175, 17);
            this.cBDownloadOrdersAllegro.TabIndex = 7;
            this.cBDownloadOrdersAllegro.Text = "Pobieranie zam√≥wie≈Ñ z Allegro";
            this.cBDownloadOrdersAllegro.UseVisualStyleBackColor = true;
            this.cBDownloadOrdersAllegro.CheckedChanged += new System.EventHandler(this.cBDownloadOrdersAllegro_CheckedChanged);
            // 
            // cBDownloadOrdersWithoutPaymentTransaction
            // 
            this.cBDownloadOrdersWithoutPaymentTransaction.AutoSize = true;
            this.cBDownloadOrdersWithoutPaymentTransaction.Location = new System.Drawing.Point(7, 62);
            this.cBDownloadOrdersWithoutPaymentTransaction.Name = "cBDownloadOrdersWithoutPaymentTransaction";
            this.cBDownloadOrdersWithoutPaymentTransaction.Size = new System.Drawing.Size(317, 17);
            this.cBDownloadOrdersWithoutPaymentTransaction.TabIndex = 3;
            this.cBDownloadOrdersWithoutPaymentTransaction.Text = "Pobieraj tylko zam√≥wienia bez transakcji p≈Çatno≈õci w RAZ";
            this.cBDownloadOrdersWithoutPaymentTransaction.UseVisualStyleBackColor = true;
            // 
            // gBUpdateOrders
            // 
            this.gBUpdateOrders.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBUpdateOrders.Controls.Add(this.cBUpdateOrdersOnlyPayment);
            this.gBUpdateOrders.Controls.Add(this.cBUpdateOrdersOnlyFlag);
            this.gBUpdateOrders.Controls.Add(this.cBUpdateOrdersOnlyPackage);
            this.gBUpdateOrders.HeaderText = "Aktualiowanie zam√≥wie≈Ñ a zapisanie danych do zam√≥wie≈Ñ";
            this.gBUpdateOrders.Location = new System.Drawing.Point(5, 85);
            this.gBUpdateOrders.Name = "gBUpdateOrders";
            this.gBUpdateOrders.Size = new System.Drawing.Size(527, 92);
            this.gBUpdateOrders.TabIndex = 9;
            this.gBUpdateOrders.TabStop = false;
            this.gBUpdateOrders.Text = "Aktualiowanie zam√≥wie≈Ñ a zapisanie danych do zam√≥wie≈Ñ";
            this.gBUpdateOrders.ThemeName = "Windows11Dark";
            // 
            // cBUpdateOrdersOnlyPayment
            // 
            this.cBUpdateOrdersOnlyPayment.AutoSize = true;
            this.cBUpdateOrdersOnlyPayment.Location = new System.Drawing.Point(7, 66);
            this.cBUpdateOrdersOnlyPayment.Name = "cBUpdateOrdersOnlyPayment";
            this.cBUpdateOrdersOnlyPayment.Size = new System.Drawing.Size(299, 17);
            this.cBUpdateOrdersOnlyPayment.TabIndex = 2;
            this.cBUpdateOrdersOnlyPayment.Text = "Aktualizuj tylko p≈Çatno≈õci (dopisywanie nowych p≈Çatno≈õci)";
            this.cBUpdateOrdersOnlyPayment.UseVisualStyleBackColor = true;
            this.cBUpdateOrdersOnlyPayment.CheckedChanged += new System.EventHandler(this.cBUpdateOrdersOnlyPayment_CheckedChanged);
            // 
            // cBUpdateOrdersOnlyFlag
            // 
            this.cBUpdateOrdersOnlyFlag.AutoSize = true;
            this.cBUpdateOrdersOnlyFlag.Location = new System.Drawing.Point(7, 43);
            this.cBUpdateOrdersOnlyFlag.Name = "cBUpdateOrdersOnlyFlag";
            this.cBUpdateOrdersOnlyFlag.Size = new System.Drawing.Size(322, 17);
            this.cBUpdateOrdersOnlyFlag.TabIndex = 1;
            this.cBUpdateOrdersOnlyFlag.Text = "Aktualizuj tylko flagi jako produkty (dopisywanie nowych flag)";
            this.cBUpdateOrdersOnlyFlag.UseVisualStyleBackColor = true;
            this.cBUpdateOrdersOnlyFlag.CheckedChanged += new System.EventHandler(this.cBUpdateOrdersOnlyFlag_CheckedChanged);
            // 
            // cBUpdateOrdersOnlyPackage
            // 
            this.cBUpdateOrdersOnlyPackage.AutoSize = true;
            this.cBUpdateOrdersOnlyPackage.Location = new System.Drawing.Point(7, 20);
            this.cBUpdateOrdersOnlyPackage.Name = "cBUpdateOrdersOnlyPackage";
            this.cBUpdateOrdersOnlyPackage.Size = new System.Drawing.Size(287, 17);
            this.cBUpdateOrdersOnlyPackage.TabIndex = 0;
            this.cBUpdateOrdersOnlyPackage.Text = "Aktualizuj tylko przesy≈Çki (dopisywanie nowych przesy≈Çek)";
            this.cBUpdateOrdersOnlyPackage.UseVisualStyleBackColor = true;
            this.cBUpdateOrdersOnlyPackage.CheckedChanged += new System.EventHandler(this.cBUpdateOrdersOnlyPackage_CheckedChanged);
            // 
            // cBDownloadOrders
            // 
            this.cBDownloadOrders.AutoSize = true;
            this.cBDownloadOrders.Location = new System.Drawing.Point(7, 21);
            this.cBDownloadOrders.Name = "cBDownloadOrders";
            this.cBDownloadOrders.Size = new System.Drawing.Size(307, 17);
            this.cBDownloadOrders.TabIndex = 6;
            this.cBDownloadOrders.Text = "Pobieraj zam√≥wienia ze wszystkich status√≥w w jednym wyra≈ºeniu";
            this.cBDownloadOrders.UseVisualStyleBackColor = true;
            this.cBDownloadOrders.CheckedChanged += new System.EventHandler(this.cBDownloadOrders_CheckedChanged);
            // 
            // cBUpdateOrders
            // 
            this.cBUpdateOrders.AutoSize = true;
            this.cBUpdateOrders.Location = new System.Drawing.Point(7, 41);
            this.cBUpdateOrders.Name = "cBUpdateOrders";
            this.cBUpdateOrders.Size = new System.Drawing.Size(317, 17);
            this.cBUpdateOrders.TabIndex = 5;
            this.cBUpdateOrders.Text = "Aktualizuj wszystkie zam√≥wienia w programie (dopisuj nowe dane )";
            this.cBUpdateOrders.UseVisualStyleBackColor = true;
            this.cBUpdateOrders.CheckedChanged += new System.EventHandler(this.cBUpdateOrders_CheckedChanged);
            // 
            // gBOrderFlags
            // 
            this.gBOrderFlags.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBOrderFlags.Controls.Add(this.cBUpdateOrderStatusByFlags);
            this.gBOrderFlags.HeaderText = "Flagi zam√≥wie≈Ñ";
            this.gBOrderFlags.Location = new System.Drawing.Point(546, 88);
            this.gBOrderFlags.Name = "gBOrderFlags";
            this.gBOrderFlags.Size = new System.Drawing.Size(327, 43);
            this.gBOrderFlags.TabIndex = 4;
            this.gBOrderFlags.TabStop = false;
            this.gBOrderFlags.Text = "Flagi zam√≥wie≈Ñ";
            this.gBOrderFlags.ThemeName = "Windows11Dark";
            // 
            // cBUpdateOrderStatusByFlags
            // 
            this.cBUpdateOrderStatusByFlags.AutoSize = true;
            this.cBUpdateOrderStatusByFlags.Location = new System.Drawing.Point(7, 20);
            this.cBUpdateOrderStatusByFlags.Name = "cBUpdateOrderStatusByFlags";
            this.cBUpdateOrderStatusByFlags.Size = new System.Drawing.Size(317, 17);
            this.cBUpdateOrderStatusByFlags.TabIndex = 0;
            this.cBUpdateOrderStatusByFlags.Text = "Aktualizuj liste status√≥w na podstawie uzyskanych flag";
            this.cBUpdateOrderStatusByFlags.UseVisualStyleBackColor = true;
            this.cBUpdateOrderStatusByFlags.CheckedChanged += new System.EventHandler(this.cBUpdateOrderStatusByFlags_CheckedChanged);
            // 
            // gBOrderStatuses
            // 
            this.gBOrderStatuses.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBOrderStatuses.Controls.Add(this.cBOrdersStatus);
            this.gBOrderStatuses.HeaderText = "Statusy zam√≥wie≈Ñ";
            this.gBOrderStatuses.Location = new System.Drawing.Point(546, 132);
            this.gBOrderStatuses.Name = "gBOrderStatuses";
            this.gBOrderStatuses.Size = new System.Drawing.Size(327, 45);
            this.gBOrderStatuses.TabIndex = 3;
            this.gBOrderStatuses.TabStop = false;
            this.gBOrderStatuses.Text = "Statusy zam√≥wie≈Ñ";
            this.gBOrderStatuses.ThemeName = "Windows11Dark";
            // 
            // cBOrdersStatus
            // 
            this.cBOrdersStatus.AutoSize = true;
            this.cBOrdersStatus.Location = new System.Drawing.Point(7, 21);
            this.cBOrdersStatus.Name = "cBOrdersStatus";
            this.cBOrdersStatus.Size = new System.Drawing.Size(171, 17);
            this.cBOrdersStatus.TabIndex = 0;
            this.cBOrdersStatus.Text = "Aktualizacja status√≥w zam√≥wie≈Ñ";
            this.cBOrdersStatus.UseVisualStyleBackColor = true;
            this.cBOrdersStatus.CheckedChanged += new System.EventHandler(this.cBOrdersStatus_CheckedChanged);
            // 
            // gBTaskName
            // 
            this.gBTaskName.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBTaskName.Controls.Add(this.cBEncodeSQLConn);
            this.gBTaskName.Controls.Add(this.cBAddTaskSchedulerAdditionalSettings);
            this.gBTaskName.Controls.Add(this.gBTaskSchedulerSettings);
            this.gBTaskName.Controls.Add(this.cBAddSQLConn);
            this.gBTaskName.Controls.Add(this.cBGetWindowsUser);
            this.gBTaskName.Controls.Add(this.label1);
            this.gBTaskName.Controls.Add(this.lbUserPassword);
            this.gBTaskName.Controls.Add(this.tBUserPassword);
            this.gBTaskName.Controls.Add(this.tBUserWindows);
            this.gBTaskName.Controls.Add(this.lbUserWindows);
            this.gBTaskName.Controls.Add(this.tBTaskName);
            this.gBTaskName.Controls.Add(this.lbTaskName);
            this.gBTaskName.HeaderText = "Nazwa zadania";
            this.gBTaskName.Location = new System.Drawing.Point(7, 20);
            this.gBTaskName.Name = "gBTaskName";
            this.gBTaskName.Size = new System.Drawing.Size(974, 296);
            this.gBTaskName.TabIndex = 0;
            this.gBTaskName.TabStop = false;
            this.gBTaskName.Text = "Nazwa zadania";
            this.gBTaskName.ThemeName = "Windows11Dark";
            // 
            // cBEncodeSQLConn
            // 
            this.cBEncodeSQLConn.AutoSize = true;
            this.cBEncodeSQLConn.Location = new System.Drawing.Point(678, 79);
            this.cBEncodeSQLConn.Name = "cBEncodeSQLConn";
            this.cBEncodeSQLConn.Size = new System.Drawing.Size(245, 17);
            this.cBEncodeSQLConn.TabIndex = 14;
            this.cBEncodeSQLConn.Text = "Szyfruj po≈ÇƒÖczenie SQL (remote SQL only)";
            this.cBEncodeSQLConn.UseVisualStyleBackColor = true;
            // 
            // cBAddTaskSchedulerAdditionalSettings
            // 
            this.cBAddTaskSchedulerAdditionalSettings.AutoSize = true;
            this.cBAddTaskSchedulerAdditionalSettings.Location = new System.Drawing.Point(408, 102);
            this.cBAddTaskSchedulerAdditionalSettings.Name = "cBAddTaskSchedulerAdditionalSettings";
            this.cBAddTaskSchedulerAdditionalSettings.Size = new System.Drawing.Size(225, 17);
            this.cBAddTaskSchedulerAdditionalSettings.TabIndex = 13;
            this.cBAddTaskSchedulerAdditionalSettings.Text = "Dodaj wcze≈õniejsze uruchomienie zadania";
            this.cBAddTaskSchedulerAdditionalSettings.UseVisualStyleBackColor = true;
            this.cBAddTaskSchedulerAdditionalSettings.CheckedChanged += new System.EventHandler(this.cBAddTaskSchedulerAdditionalSettings_CheckedChanged);
            // 
            // gBTaskSchedulerSettings
            // 
            this.gBTaskSchedulerSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBTaskSchedulerSettings.Controls.Add(this.dateTimePickerTimeOnly);
            this.gBTaskSchedulerSettings.Controls.Add(this.dateTimePicker);
            this.gBTaskSchedulerSettings.Controls.Add(this.lbDateTaskSchedulerStart);
            this.gBTaskSchedulerSettings.Controls.Add(this.cBTimeUnit);
            this.gBTaskSchedulerSettings.Controls.Add(this.nUTimeValue);
            this.gBTaskSchedulerSettings.Controls.Add(this.lbTaskDescription);
            this.gBTaskSchedulerSettings.Controls.Add(this.lBRepeatTaskStopIfLongerThan);
            this.gBTaskSchedulerSettings.Controls.Add(this.tBTaskDescription);
            this.gBTaskSchedulerSettings.HeaderText = "Ustawienia Task Schedulera";
            this.gBTaskSchedulerSettings.Location = new System.Drawing.Point(9, 153);
            this.gBTaskSchedulerSettings.Name = "gBTaskSchedulerSettings";
            this.gBTaskSchedulerSettings.Size = new System.Drawing.Size(960, 133);
            this.gBTaskSchedulerSettings.TabIndex = 12;
            this.gBTaskSchedulerSettings.TabStop = false;
            this.gBTaskSchedulerSettings.Text = "Ustawienia Task Schedulera";
            this.gBTaskSchedulerSettings.ThemeName = "Windows11Dark";
            // 
            // dateTimePickerTimeOnly
            // 
            this.dateTimePickerTimeOnly.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerTimeOnly.Location = new System.Drawing.Point(531, 97);
            this.dateTimePickerTimeOnly.Name = "dateTimePickerTimeOnly";
            this.dateTimePickerTimeOnly.Size = new System.Drawing.Size(277, 20);
            this.dateTimePickerTimeOnly.TabIndex = 16;
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(306, 97);
            this.dateTimePicker.MaxDate = new System.DateTime(2109, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker.MinDate = new System.DateTime(2021, 2, 5, 0, 0, 0, 0);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(219, 20);
            this.dateTimePicker.TabIndex = 15;
            this.dateTimePicker.Value = new System.DateTime(2021, 2, 5, 0, 0, 0, 0);
            // 
            // lbDateTaskSchedulerStart
            // 
            this.lbDateTaskSchedulerStart.Location = new System.Drawing.Point(80, 102);
            this.lbDateTaskSchedulerStart.Name = "lbDateTaskSchedulerStart";
            this.lbDateTaskSchedulerStart.Size = new System.Drawing.Size(209, 18);
            this.lbDateTaskSchedulerStart.TabIndex = 14;
            this.lbDateTaskSchedulerStart.Text = "Data i godzina startu ( raz, przy starcie )";
            // 
            // cBTimeUnit
            // 
            this.cBTimeUnit.FormattingEnabled = true;
            this.cBTimeUnit.Items.AddRange(new object[] {
            "Sekund",
            "Minut",
            "Godzin",
            "Dni",
            "Miesiƒôcy"});
            this.cBTimeUnit.Location = new System.Drawing.Point(583, 74);
            this.cBTimeUnit.Name = "cBTimeUnit";
            this.cBTimeUnit.Size = new System.Drawing.Size(225, 21);
            this.cBTimeUnit.TabIndex = 13;
            // 
            // nUTimeValue
            // 
            this.nUTimeValue.Location = new System.Drawing.Point(413, 74);
            this.nUTimeValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUTimeValue.Name = "nUTimeValue";
            this.nUTimeValue.Size = new System.Drawing.Size(160, 20);
            this.nUTimeValue.TabIndex = 12;
            this.nUTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbTaskDescription
            // 
            this.lbTaskDescription.Location = new System.Drawing.Point(83, 21);
            this.lbTaskDescription.Name = "lbTaskDescription";
            this.lbTaskDescription.Size = new System.Drawing.Size(143, 18);
            this.lbTaskDescription.TabIndex = 9;
            this.lbTaskDescription.Text = "Opis z danymi zada≈Ñ";
            // 
            // lBRepeatTaskStopIfLongerThan
            // 
            this.lBRepeatTaskStopIfLongerThan.Location = new System.Drawing.Point(80, 76);
            this.lBRepeatTaskStopIfLongerThan.Name = "lBRepeatTaskStopIfLongerThan";
            this.lBRepeatTaskStopIfLongerThan.Size = new System.Drawing.Size(325, 18);
            this.lBRepeatTaskStopIfLongerThan.TabIndex = 11;
            this.lBRepeatTaskStopIfLongerThan.Text = "Powtarzaj zadanie co ( stop je≈õli trwa d≈Çu≈ºej ni≈º zaplanowano )";
            // 
            // tBTaskDescription
            // 
            this.tBTaskDescription.Location = new System.Drawing.Point(323, 17);
            this.tBTaskDescription.Multiline = true;
            this.tBTaskDescription.Name = "tBTaskDescription";
            this.tBTaskDescription.RootElement.StretchVertically = true;
            this.tBTaskDescription.Size = new System.Drawing.Size(485, 49);
            this.tBTaskDescription.TabIndex = 10;
            // 
            // cBAddSQLConn
            // 
            this.cBAddSQLConn.AutoSize = true;
            this.cBAddSQLConn.Checked = true;
            this.cBAddSQLConn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBAddSQLConn.Enabled = false;
            this.cBAddSQLConn.Location = new System.Drawing.Point(408, 79);
            this.cBAddSQLConn.Name = "cBAddSQLConn";
            this.cBAddSQLConn.Size = new System.Drawing.Size(259, 17);
            this.cBAddSQLConn.TabIndex = 8;
            this.cBAddSQLConn.Text = "Dodaj konfiguracje po≈ÇƒÖczenia SQL do zadania";
            this.cBAddSQLConn.UseVisualStyleBackColor = true;
            // 
            // cBGetWindowsUser
            // 
            this.cBGetWindowsUser.AutoSize = true;
            this.cBGetWindowsUser.Location = new System.Drawing.Point(408, 53);
            this.cBGetWindowsUser.Name = "cBGetWindowsUser";
            this.cBGetWindowsUser.Size = new System.Drawing.Size(239, 17);
            this.cBGetWindowsUser.TabIndex = 7;
            this.cBGetWindowsUser.Text = "Pobierz jako przypisany u≈ºytkownik zalogowany";
            this.cBGetWindowsUser.UseVisualStyleBackColor = true;
            this.cBGetWindowsUser.CheckedChanged += new System.EventHandler(this.cBGetWindowsUser_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "Pozwala ustawiƒá za≈Ço≈ºonego userem z prawami admina systemu Windows wsp√≥lne profi" +
    "le i mia≈Ç dostƒô do‚Ä¶";
            // 
            // lbUserPassword
            // 
            this.lbUserPassword.Location = new System.Drawing.Point(22, 83);
            this.lbUserPassword.Name = "lbUserPassword";
            this.lbUserPassword.Size = new System.Drawing.Size(153, 18);
            this.lbUserPassword.TabIndex = 5;
            this.lbUserPassword.Text = "Has≈Ço u≈ºytkownika Windows";
            // 
            // tBUserPassword
            // 
            this.tBUserPassword.Location = new System.Drawing.Point(179, 83);
            this.tBUserPassword.Name = "tBUserPassword";
            this.tBUserPassword.PasswordChar = '*';
            this.tBUserPassword.Size = new System.Drawing.Size(223, 20);
            this.tBUserPassword.TabIndex = 4;
            // 
            // tBUserWindows
            // 
            this.tBUserWindows.Location = new System.Drawing.Point(179, 57);
            this.tBUserWindows.Name = "tBUserWindows";
            this.tBUserWindows.Size = new System.Drawing.Size(223, 20);
            this.tBUserWindows.TabIndex = 3;
            // 
            // lbUserWindows
            // 
            this.lbUserWindows.Location = new System.Drawing.Point(22, 57);
            this.lbUserWindows.Name = "lbUserWindows";
            this.lbUserWindows.Size = new System.Drawing.Size(154, 18);
            this.lbUserWindows.TabIndex = 2;
            this.lbUserWindows.Text = "U≈ºytkownik Windows Admin";
            // 
            // tBTaskName
            // 
            this.tBTaskName.Location = new System.Drawing.Point(179, 31);
            this.tBTaskName.Name = "tBTaskName";
            this.tBTaskName.Size = new System.Drawing.Size(223, 20);
            this.tBTaskName.TabIndex = 1;
            // 
            // lbTaskName
            // 
            this.lbTaskName.Location = new System.Drawing.Point(22, 31);
            this.lbTaskName.Name = "lbTaskName";
            this.lbTaskName.Size = new System.Drawing.Size(121, 18);
            this.lbTaskName.TabIndex = 0;
            this.lbTaskName.Text = "Nazwa zadania Apka";
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 1045);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1027, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(100, 16);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(23, 17);
            this.tSSLabel.Text = "OK";
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(766, 1003);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(232, 39);
            this.butZapisz.TabIndex = 3;
            this.butZapisz.Text = "Zapisz konf. i dane";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butGeneruj
            // 
            this.butGeneruj.Location = new System.Drawing.Point(402, 1003);
            this.butGeneruj.Name = "butGeneruj";
            this.butGeneruj.Size = new System.Drawing.Size(352, 39);
            this.butGeneruj.TabIndex = 4;
            this.butGeneruj.Text = "Generuj i uruchom zadanie w systemie Windows";
            this.butGeneruj.UseVisualStyleBackColor = true;
            this.butGeneruj.Click += new System.EventHandler(this.butGeneruj_Click);
            // 
            // TaskScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1027, 1067);
            this.Controls.Add(this.butZapisz);
            this.Controls.Add(this.butGeneruj);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gBConfiguration);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1035, 1300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1035, 800);
            this.Name = "TaskScheduler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Harmonogram zada≈Ñ - Task Schedule";
            this.ThemeName = "Windows11Dark";
            this.Load += new System.EventHandler(this.TaskScheduler_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gBConfiguration)).EndInit();
            this.gBConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gBTaskParameters)).EndInit();
            this.gBTaskParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gBDownloadProducts)).EndInit();
            this.gBDownloadProducts.ResumeLayout(false);
            this.gBDownloadProducts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBCustomers)).EndInit();
            this.gBCustomers.ResumeLayout(false);
            this.gBCustomers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductsImportConfiguration)).EndInit();
            this.gBProductsImportConfiguration.ResumeLayout(false);
            this.gBProductsImportConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBSendWarehousesQuantity)).EndInit();
            this.gBSendWarehousesQuantity.ResumeLayout(false);
            this.gBSendWarehousesQuantity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBAllegro)).EndInit();
            this.gBAllegro.ResumeLayout(false);
            this.gBAllegro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBBackupDatabase)).EndInit();
            this.gBBackupDatabase.ResumeLayout(false);
            this.gBBackupDatabase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBInvoiceOrReceipt)).EndInit();
            this.gBInvoiceOrReceipt.ResumeLayout(false);
            this.gBInvoiceOrReceipt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBSendInvoicesFromSubiekt)).EndInit();
            this.gBSendInvoicesFromSubiekt.ResumeLayout(false);
            this.gBSendInvoicesFromSubiekt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductParameters)).EndInit();
            this.gBProductParameters.ResumeLayout(false);
            this.gBProductParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductsConfiguration)).EndInit();
            this.gBProductsConfiguration.ResumeLayout(false);
            this.gBProductsConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBProductsModified)).EndInit();
            this.gBProductsModified.ResumeLayout(false);
            this.gBProductsModified.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBUpdateMethods)).EndInit();
            this.gBUpdateMethods.ResumeLayout(false);
            this.gBUpdateMethods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rBUpdateFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBUpdateIncremential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBUpdateFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrdersOrProdcuts)).EndInit();
            this.gBOrdersOrProdcuts.ResumeLayout(false);
            this.gBOrdersOrProdcuts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rBDownloadProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBProductsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBSendWarehousesQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBAllegro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBBackupDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBSendInvoicesFromSubiekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBProductParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBInvoiceOrReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rBProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrdersConfig)).EndInit();
            this.gBOrdersConfig.ResumeLayout(false);
            this.gBOrdersConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrdersAllegro)).EndInit();
            this.gBOrdersAllegro.ResumeLayout(false);
            this.gBOrdersAllegro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBUpdateOrders)).EndInit();
            this.gBUpdateOrders.ResumeLayout(false);
            this.gBUpdateOrders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrderFlags)).EndInit();
            this.gBOrderFlags.ResumeLayout(false);
            this.gBOrderFlags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBOrderStatuses)).EndInit();
            this.gBOrderStatuses.ResumeLayout(false);
            this.gBOrderStatuses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBTaskName)).EndInit();
            this.gBTaskName.ResumeLayout(false);
            this.gBTaskName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBTaskSchedulerSettings)).EndInit();
            this.gBTaskSchedulerSettings.ResumeLayout(false);
            this.gBTaskSchedulerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbDateTaskSchedulerStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTaskDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lBRepeatTaskStopIfLongerThan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBTaskDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBUserPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBUserWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBTaskName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTaskName)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
