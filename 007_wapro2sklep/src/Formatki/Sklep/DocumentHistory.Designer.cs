namespace wapro2sklep.Formatki.Sklep
{
	partial class DocumentHistory
	{
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;

		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kod generowany przez Projektanta składników
		/// <summary>
		/// Wymagana metoda obsługi projektanta — nie należy modyfikować
		/// zawartość tej metody z edytorem kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
			Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentHistory));
			this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
			this.dgOrders = new Telerik.WinControls.UI.RadGridView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dodajDoKolejkiZamówienieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dodajDoKolejkiFakturęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dodajDoKolejkiParagonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dodajDoKolejkiStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usuńRekordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bwLoad = new System.ComponentModel.BackgroundWorker();
			this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
			this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
			this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
			this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
			((System.ComponentModel.ISupportInitialize)(this.dgOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgOrders.MasterTemplate)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// dgOrders
			// 
			this.dgOrders.ContextMenuStrip = this.contextMenuStrip1;
			this.dgOrders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgOrders.EnableGestures = false;
			this.dgOrders.EnableHotTracking = false;
			this.dgOrders.Font = new System.Drawing.Font("Arial", 10.2F);
			this.dgOrders.Location = new System.Drawing.Point(0, 0);
			this.dgOrders.Margin = new System.Windows.Forms.Padding(4);
			// 
			// dgOrders
			// 
			this.dgOrders.MasterTemplate.AllowAddNewRow = false;
			this.dgOrders.MasterTemplate.AllowCellContextMenu = false;
			this.dgOrders.MasterTemplate.AllowColumnChooser = false;
			this.dgOrders.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.dgOrders.MasterTemplate.AllowDragToGroup = false;
			this.dgOrders.MasterTemplate.AllowRowHeaderContextMenu = false;
			gridViewDecimalColumn1.DataType = typeof(long);
			gridViewDecimalColumn1.DecimalPlaces = 0;
			gridViewDecimalColumn1.FieldName = "doc_Id";
			gridViewDecimalColumn1.HeaderText = "Id";
			gridViewDecimalColumn1.IsPinned = true;
			gridViewDecimalColumn1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			gridViewDecimalColumn1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			gridViewDecimalColumn1.Name = "idzapisu";
			gridViewDecimalColumn1.PinPosition = Telerik.WinControls.UI.PinnedColumnPosition.Left;
			gridViewDecimalColumn1.ReadOnly = true;
			gridViewDecimalColumn1.Width = 100;
			gridViewComboBoxColumn1.FieldName = "doc_TypeId";
			gridViewComboBoxColumn1.HeaderText = "typ dokumentu";
			gridViewComboBoxColumn1.Name = "typeDoc";
			gridViewComboBoxColumn1.Width = 150;
			gridViewTextBoxColumn1.DataType = typeof(int);
			gridViewTextBoxColumn1.FieldName = "doc_SklepId";
			gridViewTextBoxColumn1.HeaderText = "Serwis";
			gridViewTextBoxColumn1.Name = "doc_SklepId";
			gridViewTextBoxColumn1.Width = 100;
			gridViewTextBoxColumn2.FieldName = "doc_TraCode";
			gridViewTextBoxColumn2.HeaderText = "Symbol";
			gridViewTextBoxColumn2.Name = "doc_TraCode";
			gridViewTextBoxColumn2.Width = 150;
			gridViewTextBoxColumn4.FieldName = "doc_Number";
			gridViewTextBoxColumn4.HeaderText = "Nr dokumentu";
			gridViewTextBoxColumn4.Name = "doc_NrPelny";
			gridViewTextBoxColumn4.Width = 200;
			gridViewTextBoxColumn5.DataType = typeof(long);
			gridViewTextBoxColumn5.FieldName = "doc_PlatId";
			gridViewTextBoxColumn5.HeaderText = "doc_PlatId";
			gridViewTextBoxColumn5.Name = "doc_PlatId";
			gridViewTextBoxColumn5.Width = 150;
			gridViewTextBoxColumn6.FieldName = "doc_Suma";
			gridViewTextBoxColumn6.HeaderText = "doc_Suma";
			gridViewTextBoxColumn6.Name = "doc_Suma";
			gridViewTextBoxColumn6.Width = 150;
			gridViewDateTimeColumn1.FieldName = "dok_Date";
			gridViewDateTimeColumn1.HeaderText = "doc_Data";
			gridViewDateTimeColumn1.Name = "doc_Data";
			gridViewDateTimeColumn1.Width = 150;
			this.dgOrders.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn1,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewDateTimeColumn1});
			this.dgOrders.MasterTemplate.EnableFiltering = true;
			this.dgOrders.MasterTemplate.EnableGrouping = false;
			this.dgOrders.MasterTemplate.EnablePaging = true;
			this.dgOrders.MasterTemplate.PageSize = 1000;
			this.dgOrders.MasterTemplate.ViewDefinition = tableViewDefinition2;
			this.dgOrders.Name = "dgOrders";
			this.dgOrders.ReadOnly = true;
			this.dgOrders.Size = new System.Drawing.Size(1171, 485);
			this.dgOrders.TabIndex = 2;
			this.dgOrders.ThemeName = "Windows11";
			this.dgOrders.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dgOrders_Copying);
			this.dgOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgOrders_KeyDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajDoKolejkiZamówienieToolStripMenuItem,
            this.dodajDoKolejkiFakturęToolStripMenuItem,
            this.dodajDoKolejkiParagonToolStripMenuItem,
            this.dodajDoKolejkiStatusToolStripMenuItem,
            this.usuńRekordToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(229, 134);
			// 
			// dodajDoKolejkiZamówienieToolStripMenuItem
			// 
			this.dodajDoKolejkiZamówienieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajDoKolejkiZamówienieToolStripMenuItem.Image")));
			this.dodajDoKolejkiZamówienieToolStripMenuItem.Name = "dodajDoKolejkiZamówienieToolStripMenuItem";
			this.dodajDoKolejkiZamówienieToolStripMenuItem.Size = new System.Drawing.Size(228, 26);
			this.dodajDoKolejkiZamówienieToolStripMenuItem.Text = "dodaj do kolejki zamówienie";
			this.dodajDoKolejkiZamówienieToolStripMenuItem.Visible = false;
			this.dodajDoKolejkiZamówienieToolStripMenuItem.Click += new System.EventHandler(this.dodajDoKolejkiZamówienieToolStripMenuItem_Click);
			// 
			// dodajDoKolejkiFakturęToolStripMenuItem
			// 
			this.dodajDoKolejkiFakturęToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajDoKolejkiFakturęToolStripMenuItem.Image")));
			this.dodajDoKolejkiFakturęToolStripMenuItem.Name = "dodajDoKolejkiFakturęToolStripMenuItem";
			this.dodajDoKolejkiFakturęToolStripMenuItem.Size = new System.Drawing.Size(228, 26);
			this.dodajDoKolejkiFakturęToolStripMenuItem.Text = "dodaj do kolejki faktura";
			this.dodajDoKolejkiFakturęToolStripMenuItem.Visible = false;
			this.dodajDoKolejkiFakturęToolStripMenuItem.Click += new System.EventHandler(this.dodajDoKolejkiFakturęToolStripMenuItem_Click);
			// 
			// dodajDoKolejkiParagonToolStripMenuItem
			// 
			this.dodajDoKolejkiParagonToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajDoKolejkiParagonToolStripMenuItem.Image")));
			this.dodajDoKolejkiParagonToolStripMenuItem.Name = "dodajDoKolejkiParagonToolStripMenuItem";
			this.dodajDoKolejkiParagonToolStripMenuItem.Size = new System.Drawing.Size(228, 26);
			this.dodajDoKolejkiParagonToolStripMenuItem.Text = "dodaj do kolejki paragon";
			this.dodajDoKolejkiParagonToolStripMenuItem.Visible = false;
			this.dodajDoKolejkiParagonToolStripMenuItem.Click += new System.EventHandler(this.dodajDoKolejkiParagonToolStripMenuItem_Click);
			// 
			// dodajDoKolejkiStatusToolStripMenuItem
			// 
			this.dodajDoKolejkiStatusToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajDoKolejkiStatusToolStripMenuItem.Image")));
			this.dodajDoKolejkiStatusToolStripMenuItem.Name = "dodajDoKolejkiStatusToolStripMenuItem";
			this.dodajDoKolejkiStatusToolStripMenuItem.Size = new System.Drawing.Size(228, 26);
			this.dodajDoKolejkiStatusToolStripMenuItem.Text = "dodaj do kolejki status";
			this.dodajDoKolejkiStatusToolStripMenuItem.Visible = false;
			this.dodajDoKolejkiStatusToolStripMenuItem.Click += new System.EventHandler(this.dodajDoKolejkiStatusToolStripMenuItem_Click);
			// 
			// usuńRekordToolStripMenuItem
			// 
			this.usuńRekordToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usuńRekordToolStripMenuItem.Image")));
			this.usuńRekordToolStripMenuItem.Name = "usuńRekordToolStripMenuItem";
			this.usuńRekordToolStripMenuItem.Size = new System.Drawing.Size(228, 26);
			this.usuńRekordToolStripMenuItem.Text = "Usuń rekord";
			this.usuńRekordToolStripMenuItem.Click += new System.EventHandler(this.usuńRekordToolStripMenuItem_Click);
			// 
			// bwLoad
			// 
			this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
			this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
			// 
			// radWaitingBar1
			// 
			this.radWaitingBar1.Location = new System.Drawing.Point(416, 123);
			this.radWaitingBar1.Name = "radWaitingBar1";
			this.radWaitingBar1.Size = new System.Drawing.Size(70, 70);
			this.radWaitingBar1.TabIndex = 1;
			this.radWaitingBar1.Text = "Loading...";
			this.radWaitingBar1.ThemeName = "Fluent";
			this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
			this.radWaitingBar1.WaitingSpeed = 100;
			this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
			// 
			// dotsSpinnerWaitingBarIndicatorElement1
			// 
			this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
			// 
			// DocumentHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1171, 485);
			this.Controls.Add(this.radWaitingBar1);
			this.Controls.Add(this.dgOrders);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DocumentHistory";
			this.Text = "Historia Zamówień W2S";
			this.ThemeName = "Fluent";
			this.Load += new System.EventHandler(this.OrderHistory_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgOrders.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgOrders)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem dodajDoKolejkiZamówienieToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dodajDoKolejkiFakturęToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dodajDoKolejkiParagonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dodajDoKolejkiStatusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usuńRekordToolStripMenuItem;
		private Telerik.WinControls.UI.RadGridView dgOrders;
		private System.ComponentModel.BackgroundWorker bwLoad;
		private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
		private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
		private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
		private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
	}
}
