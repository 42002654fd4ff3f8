namespace ixraLio.formatki
{
    partial class sklep_zamowienia_adresy
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_zamowienia_adresy));
            this.dGVAdresses = new Telerik.WinControls.UI.RadGridView();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAdresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAdresses.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVAdresses
            // 
            this.dGVAdresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVAdresses.Location = new System.Drawing.Point(0, 0);
            this.dGVAdresses.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVAdresses.MasterTemplate.AllowAddNewRow = false;
            this.dGVAdresses.MasterTemplate.AllowCellContextMenu = false;
            this.dGVAdresses.MasterTemplate.AllowColumnChooser = false;
            this.dGVAdresses.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVAdresses.MasterTemplate.AllowColumnReorder = false;
            this.dGVAdresses.MasterTemplate.AllowDeleteRow = false;
            this.dGVAdresses.MasterTemplate.AllowDragToGroup = false;
            this.dGVAdresses.MasterTemplate.AllowEditRow = false;
            this.dGVAdresses.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewComboBoxColumn1.FieldName = "Typ";
            gridViewComboBoxColumn1.HeaderText = "Typ adresu";
            gridViewComboBoxColumn1.Name = "Typ";
            gridViewComboBoxColumn1.Width = 150;
            gridViewCheckBoxColumn1.FieldName = "Company";
            gridViewCheckBoxColumn1.HeaderText = "Czy firma";
            gridViewCheckBoxColumn1.Name = "Company";
            gridViewCheckBoxColumn1.Width = 75;
            gridViewTextBoxColumn1.FieldName = "Imie";
            gridViewTextBoxColumn1.HeaderText = "Imię";
            gridViewTextBoxColumn1.Name = "Imie";
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.FieldName = "Nazwisko";
            gridViewTextBoxColumn2.HeaderText = "Nazwisko";
            gridViewTextBoxColumn2.Name = "Nazwisko";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.FieldName = "Nazwa";
            gridViewTextBoxColumn3.HeaderText = "Nazwa";
            gridViewTextBoxColumn3.Name = "Nazwa";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 150;
            gridViewTextBoxColumn4.FieldName = "Kraj";
            gridViewTextBoxColumn4.HeaderText = "Kraj";
            gridViewTextBoxColumn4.Name = "Kraj";
            gridViewTextBoxColumn4.Width = 75;
            gridViewTextBoxColumn5.FieldName = "Miasto";
            gridViewTextBoxColumn5.HeaderText = "Miejscowość";
            gridViewTextBoxColumn5.Name = "Miasto";
            gridViewTextBoxColumn5.Width = 175;
            gridViewTextBoxColumn6.FieldName = "Kod";
            gridViewTextBoxColumn6.HeaderText = "Kod pocztowy";
            gridViewTextBoxColumn6.Name = "Kod";
            gridViewTextBoxColumn6.Width = 100;
            gridViewTextBoxColumn7.FieldName = "Ulica";
            gridViewTextBoxColumn7.HeaderText = "Ulica";
            gridViewTextBoxColumn7.Name = "Ulica";
            gridViewTextBoxColumn7.Width = 150;
            gridViewTextBoxColumn8.FieldName = "Numer";
            gridViewTextBoxColumn8.HeaderText = "Nr domu";
            gridViewTextBoxColumn8.Name = "Numer";
            gridViewTextBoxColumn8.Width = 125;
            gridViewTextBoxColumn9.FieldName = "Lokal";
            gridViewTextBoxColumn9.HeaderText = "Nr lokalu";
            gridViewTextBoxColumn9.Name = "Lokal";
            gridViewTextBoxColumn9.Width = 125;
            gridViewTextBoxColumn10.FieldName = "Telefon";
            gridViewTextBoxColumn10.HeaderText = "Telefon";
            gridViewTextBoxColumn10.Name = "Telefon";
            gridViewTextBoxColumn10.Width = 110;
            gridViewTextBoxColumn11.FieldName = "DeliveryPoint";
            gridViewTextBoxColumn11.HeaderText = "Punkt odbioru";
            gridViewTextBoxColumn11.Name = "DeliveryPoint";
            gridViewTextBoxColumn11.Width = 110;
            gridViewTextBoxColumn12.FieldName = "NIP";
            gridViewTextBoxColumn12.HeaderText = "NIP";
            gridViewTextBoxColumn12.Name = "NIP";
            gridViewTextBoxColumn12.Width = 110;
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.dGVAdresses.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.dGVAdresses.MasterTemplate.EnableFiltering = true;
            this.dGVAdresses.MasterTemplate.EnableGrouping = false;
            this.dGVAdresses.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVAdresses.Name = "dGVAdresses";
            this.dGVAdresses.ShowGroupPanel = false;
            this.dGVAdresses.Size = new System.Drawing.Size(1289, 550);
            this.dGVAdresses.TabIndex = 6;
            this.dGVAdresses.ThemeName = "Windows8";
            this.dGVAdresses.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVAdresses_Copying);
            // 
            // sklep_zamowienia_adresy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1289, 550);
            this.Controls.Add(this.dGVAdresses);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sklep_zamowienia_adresy";
            this.Text = "Adresy na zamówieniu";
            this.Load += new System.EventHandler(this.sklep_zamowienia_adresy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVAdresses.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAdresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView dGVAdresses;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
