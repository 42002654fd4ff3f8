/*
 * Builds the "Web API i ERP" settings tab in code. It creates a three-column, nine-row table
 * holding database, port and application inputs, hidden credential fields, an SSL checkbox, an
 * action button, and a grid of API entries across the bottom row. After placing the controls, it
 * wires a background worker and the click and selection handlers. The tab object itself must
 * already exist before the builder runs, because the builder only sets its properties. The rest of
 * the file holds disposal and small nested data-holder classes with no logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Dereferences tabWebAPI directly, so calling this before the tab is created throws
        /// NullReferenceException; every other control is created here, and calling it twice would
        /// add a second table to the tab.
        /// </summary>
        private void BuildApiErpTab()
        {
            this.tabWebAPI.Name = "tabWebAPI";
            this.tabWebAPI.Text = "Web API i ERP";
            this.tabWebAPI.UseVisualStyleBackColor = true;

            this.tlpWebAPI = new System.Windows.Forms.TableLayoutPanel();
            this.tlpWebAPI.ColumnCount = 3;
            // The three percentages sum to exactly 100 (33.33 + 33.33 + 33.34), so the columns
            // split the full width with no remainder.
            this.tlpWebAPI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpWebAPI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpWebAPI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            // RowCount, the loop bound and the highest row index used in the layout below (8, for
            // the grid) must agree; adding a field row means raising all three.
            this.tlpWebAPI.RowCount = 9;
            for (int i = 0; i < 9; i++)
                this.tlpWebAPI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpWebAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpWebAPI.Name = "tlpWebAPI";

            // DB
            this.lbDBNameAPI = new Telerik.WinControls.UI.RadLabel();
            this.lbDBNameAPI.Text = "BD";
            this.lbDBNameAPI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbDBNameAPI.Name = "lbDBNameAPI";

            this.txtDbNameAPI = new System.Windows.Forms.TextBox();
            this.txtDbNameAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            // Disabled, so the user cannot type into it; only code can change its Text.
            this.txtDbNameAPI.Enabled = false;
            this.txtDbNameAPI.Name = "txtDbNameAPI";

            this.butAddDBAPI = new System.Windows.Forms.Button();
            this.butAddDBAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butAddDBAPI.Text = "Dodaj";
            this.butAddDBAPI.Name = "butAddDBAPI";

            // Port
            this.lbPortAPI = new Telerik.WinControls.UI.RadLabel();
            this.lbPortAPI.Text = "Port WEB API";
            this.lbPortAPI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbPortAPI.Name = "lbPortAPI";

            this.nUDPortAPI = new System.Windows.Forms.NumericUpDown();
            this.nUDPortAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            // Order matters: NumericUpDown starts with Minimum 0, Maximum 100 and Value 0, so
            // assigning Value 5001 first would throw ArgumentOutOfRangeException. Raising Minimum
            // to 5001 lifts Maximum and Value with it. Then Maximum becomes 10000, and Value 5001
            // is in range.
            this.nUDPortAPI.Minimum = 5001;
            this.nUDPortAPI.Maximum = 10000;
            this.nUDPortAPI.Value = 5001;
            this.nUDPortAPI.Name = "nUDPortAPI";

            // AppName
            this.lbAppName = new Telerik.WinControls.UI.RadLabel();
            this.lbAppName.Text = "Aplikacja";
            this.lbAppName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbAppName.Name = "lbAppName";

            this.cbAppAPI = new Telerik.WinControls.UI.RadDropDownList();
            this.cbAppAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            // DropDownList style allows only items from the list, with no free text, so the
            // selected value always comes from the bound items.
            this.cbAppAPI.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbAppAPI.Name = "cbAppAPI";

            // RabbitMQ User
            this.lbRabbitUser = new Telerik.WinControls.UI.RadLabel();
            this.lbRabbitUser.Text = "RabbitMQ - Użytkownik";
            this.lbRabbitUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            // The RabbitMQ and service credential rows (3 to 6) start hidden; their absolute
            // 30-pixel rows keep their height, so the hidden rows still leave gaps in the layout.
            this.lbRabbitUser.Visible = false;
            this.lbRabbitUser.Name = "lbRabbitUser";

            this.txtRabbitUser = new Telerik.WinControls.UI.RadTextBox();
            this.txtRabbitUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRabbitUser.Visible = false;
            this.txtRabbitUser.Name = "txtRabbitUser";

            // RabbitMQ Pass
            this.lbRabbitPass = new Telerik.WinControls.UI.RadLabel();
            this.lbRabbitPass.Text = "RabbitMQ - Haslo";
            this.lbRabbitPass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbRabbitPass.Visible = false;
            this.lbRabbitPass.Name = "lbRabbitPass";

            this.txtRabbitPass = new Telerik.WinControls.UI.RadTextBox();
            this.txtRabbitPass.Dock = System.Windows.Forms.DockStyle.Fill;
            // PasswordChar masks only what is drawn; Text still returns the typed value unmasked.
            this.txtRabbitPass.PasswordChar = '*';
            this.txtRabbitPass.Visible = false;
            this.txtRabbitPass.Name = "txtRabbitPass";

            // Service User
            this.lbServiceUser = new Telerik.WinControls.UI.RadLabel();
            this.lbServiceUser.Text = "Service API - Użytkownik";
            this.lbServiceUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbServiceUser.Visible = false;
            this.lbServiceUser.Name = "lbServiceUser";

            this.txtServiceUser = new Telerik.WinControls.UI.RadTextBox();
            this.txtServiceUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServiceUser.Visible = false;
            this.txtServiceUser.Name = "txtServiceUser";

            // Service Pass
            this.lbServicePass = new Telerik.WinControls.UI.RadLabel();
            this.lbServicePass.Text = "Service API - Haslo";
            this.lbServicePass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbServicePass.Visible = false;
            this.lbServicePass.Name = "lbServicePass";

            this.txtServicePass = new Telerik.WinControls.UI.RadTextBox();
            this.txtServicePass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServicePass.PasswordChar = '*';
            this.txtServicePass.Visible = false;
            this.txtServicePass.Name = "txtServicePass";

            // SSL
            this.chkUseSSLAPI = new Telerik.WinControls.UI.RadCheckBox();
            this.chkUseSSLAPI.Text = "Używaj SSL";
            this.chkUseSSLAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkUseSSLAPI.Name = "chkUseSSLAPI";

            // Buttons
            this.butAddWebAPI = new System.Windows.Forms.Button();
            this.butAddWebAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butAddWebAPI.Text = "Określ ścieżkę walut i magazynów";
            this.butAddWebAPI.Name = "butAddWebAPI";

            // Grid
            this.rGVWebAPI = new Telerik.WinControls.UI.RadGridView();
            this.rGVWebAPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rGVWebAPI.Name = "rGVWebAPI";
            this.rGVWebAPI.ThemeName = "Windows7";
            this.rGVWebAPI.AutoScroll = true;
            // Adding and deleting rows, the column chooser and grouping are all switched off, so
            // rows change only through the grid's data source in code, not through the grid UI.
            this.rGVWebAPI.MasterTemplate.AllowAddNewRow = false;
            this.rGVWebAPI.MasterTemplate.AllowDeleteRow = false;
            this.rGVWebAPI.MasterTemplate.AllowColumnChooser = false;
            this.rGVWebAPI.MasterTemplate.EnableGrouping = false;

            // FieldName binds each column to a property or column of the data source, while Name
            // is the key for Columns lookups; here they differ ("Name" versus "Nazwa"), so code
            // indexing this column must use "Nazwa".
            var colName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            colName.FieldName = "Name"; colName.HeaderText = "Nazwa"; colName.Name = "Nazwa";
            colName.ReadOnly = true; colName.Width = 75;

            // Name, Id_App and UseHTTPS are read-only, so Id_Ext_App and URL are the only cells a
            // user can edit.
            var colApp = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            colApp.FieldName = "Id_App"; colApp.HeaderText = "Aplikacja"; colApp.Name = "Id_App";
            colApp.ReadOnly = true; colApp.Width = 250;

            var colExt = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            colExt.FieldName = "Id_Ext_App"; colExt.HeaderText = "ID w systemie"; colExt.Name = "Id_Ext_App";
            colExt.Width = 300;

            var colUrl = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            colUrl.FieldName = "URL"; colUrl.HeaderText = "URL"; colUrl.Name = "URL";
            colUrl.Width = 300;

            var colSSL = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            colSSL.FieldName = "UseHTTPS"; colSSL.HeaderText = "SSL"; colSSL.Name = "UseHTTPS";
            colSSL.ReadOnly = true; colSSL.Width = 80;

            // AddRange order sets the on-screen column order: Nazwa, Id_App, Id_Ext_App, URL,
            // UseHTTPS.
            this.rGVWebAPI.MasterTemplate.Columns.AddRange(colName, colApp, colExt, colUrl, colSSL);

            // Layout
            this.tlpWebAPI.Controls.Add(this.lbDBNameAPI, 0, 0);
            this.tlpWebAPI.Controls.Add(this.txtDbNameAPI, 1, 0);
            this.tlpWebAPI.Controls.Add(this.butAddDBAPI, 2, 0);
            this.tlpWebAPI.Controls.Add(this.lbPortAPI, 0, 1);
            this.tlpWebAPI.Controls.Add(this.nUDPortAPI, 1, 1);
            this.tlpWebAPI.Controls.Add(this.lbAppName, 0, 2);
            this.tlpWebAPI.Controls.Add(this.cbAppAPI, 1, 2);
            this.tlpWebAPI.Controls.Add(this.lbRabbitUser, 0, 3);
            this.tlpWebAPI.Controls.Add(this.txtRabbitUser, 1, 3);
            this.tlpWebAPI.Controls.Add(this.lbRabbitPass, 0, 4);
            this.tlpWebAPI.Controls.Add(this.txtRabbitPass, 1, 4);
            this.tlpWebAPI.Controls.Add(this.lbServiceUser, 0, 5);
            this.tlpWebAPI.Controls.Add(this.txtServiceUser, 1, 5);
            this.tlpWebAPI.Controls.Add(this.lbServicePass, 0, 6);
            this.tlpWebAPI.Controls.Add(this.txtServicePass, 1, 6);
            // Column 0 of row 7 stays empty, so the checkbox lines up under the input column and
            // the button sits in the third column.
            this.tlpWebAPI.Controls.Add(this.chkUseSSLAPI, 1, 7);
            this.tlpWebAPI.Controls.Add(this.butAddWebAPI, 2, 7);
            // The span covers all three columns of the last row; it can be set before the grid is
            // added because the panel stores it by control.
            this.tlpWebAPI.SetColumnSpan(this.rGVWebAPI, 3);
            this.tlpWebAPI.Controls.Add(this.rGVWebAPI, 0, 8);

            this.tabWebAPI.Controls.Add(this.tlpWebAPI);

            // Progress reporting is on, so ReportProgress may be called from DoWork; cancellation
            // is off, so calling CancelAsync on this worker throws InvalidOperationException.
            this.bwAPI = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = false
            };
            // DoWork runs on a thread-pool thread and must not touch controls; ProgressChanged and
            // RunWorkerCompleted are raised through the UI synchronization context when
            // RunWorkerAsync is started from the UI thread.
            this.bwAPI.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAPI_DoWork);
            this.bwAPI.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAPI_ProgressChanged);
            this.bwAPI.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAPI_RunWorkerCompleted);
            // Handlers are attached only after all properties are set, so none of the assignments
            // above can trigger them.
            this.butAddWebAPI.Click += new System.EventHandler(this.butAddWebAPI_Click);
            this.butAddDBAPI.Click += new System.EventHandler(this.butAddDBAPI_Click_API);
            this.cbAppAPI.SelectedValueChanged += new System.EventHandler(this.cbAppAPI_SelectedValueChanged);
        }
        /// <summary>
        /// Disposes components only on the explicit Dispose path (disposing true); on the finalizer
        /// path, managed objects are skipped and only the base class cleanup runs.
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
        /// Plain settable property bags follow; strings start null and ints start 0 until assigned.
        /// </summary>
        public class ZaznaczoneOpcje
        {
            public string Sciezka { get; set; }
            public int ID { get; set; }
            public string Nazwa { get; set; }
            public string Wartosc { get; set; }
            public string DisplayName { get; set; }
        }

        public class ERPPayment
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        public class grupy_kontrahentow
        {
            public int ID_GRUPY { get; set; }
            public string Nazwa { get; set; }
            /// <summary>
            /// Export is nullable, so it has three states, and code testing it must handle null
            /// separately from false.
            /// </summary>
            public bool? Export { get; set; }
        }

        public class ErpOddzial
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Private, so only this form can use it; Kontrolka and SelectedValue are typed object, so
        /// any reader has to cast them to the concrete control or value type.
        /// </summary>
        private class ListaDanych
        {
            /// <summary>
            /// Tabele ustawień
            /// </summary>
            public List<lormeVan.Get.Ustawienia.Record> lRecord { get; set; }

            /// <summary>
            /// Źródło danych
            /// </summary>
            public string DataTable { get; set; }

            /// <summary>
            /// Nazwa wartości
            /// </summary>
            public string ValueMember { get; set; }

            /// <summary>
            /// Nazwa wyświetlana
            /// </summary>
            public string DisplayMember { get; set; }

            /// <summary>
            /// Kontrolka do umieszczenia danych
            /// </summary>
            public object Kontrolka { get; set; }

            /// <summary>
            /// zaznaczona wartość w comboBox
            /// </summary>
            public object SelectedValue { get; set; }

            /// <summary>
            /// sortowanie
            /// </summary>
            public string sort { get; set; }
        }

        public class ServerLocation
        {
            public int server_id { get; set; }
            public string name { get; set; }
            public string data_source { get; set; }
            public string product { get; set; }
            public string provider { get; set; }
            /// <summary>
            /// is_linked is a non-nullable bool, so it reads false until set, and an unset value
            /// cannot be told apart from an explicit false.
            /// </summary>
            public bool is_linked { get; set; }
            public string Host { get; set; }
        }

        public partial class Seller
        {
            /// <summary>
            /// uz_Id is a plain int, so a new Seller reports 0 until it is assigned.
            /// </summary>
            public int uz_Id { get; set; }
        }
    }
}
