/*
 * Shows, read-only, the waybills stored for one shop setting. The constructor keeps the connection
 * string and setting id. When the form loads, it queries that setting's rows of the waybills table
 * into a DataSet and binds the result to a grid that fills the window.
 */
namespace allegro_api.Formatki.Allegro
{
    using allegro_api.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Waybills of the shop settings given to the constructor (waybills of that setting), read from
    /// the program's own database. Opened from Form1's Allegro menu.
    /// </summary>
    public class WayBills : RadForm
    {
        private readonly string ConnStrEmo;
        private readonly int IdUstawienia;
        private readonly string ErpNazwaPlatnosci;
        private readonly string ErpBaza;
        private RadGridView gvListy;

        public int IdProgramu { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public WayBills(string connStrEmo, int idUstawienia, string erpNazwaPlatnosci, string erpBaza)
        {
            // Runs before the fields are set, so the grid and the Load handler exist before the
            // form can be shown.
            InitializeComponent();

            this.ConnStrEmo = connStrEmo;
            this.IdUstawienia = idUstawienia;
            this.ErpNazwaPlatnosci = erpNazwaPlatnosci;
            this.ErpBaza = erpBaza;
        }

        private void WayBills_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                // The setting id goes in as the @sklep parameter; the grid shows exactly the
                // columns in this select list.
                BaseADONETHelper.FillDT(conn, "SELECT Id, Number, TrackingNumber, DocumentNumber, Customer, State, Carrier, LaterAddToERP, IsReturn FROM waybills WHERE Setting = @sklep", "waybills", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            // If the fill left no waybills table, the grid gets null and shows no rows.
            this.gvListy.DataSource = ds.Tables.Contains("waybills") ? ds.Tables["waybills"] : null;
        }

        private void InitializeComponent()
        {
            this.gvListy = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvListy.Dock = DockStyle.Fill;
            this.gvListy.ReadOnly = true;
            this.gvListy.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvListy.Name = "gvListy";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvListy);
            this.Name = "WayBills";
            this.Text = "Allegro - listy przewozowe";
            this.Load += new EventHandler(this.WayBills_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
