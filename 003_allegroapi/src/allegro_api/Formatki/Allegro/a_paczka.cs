namespace allegro_api.Formatki.Allegro
{
    using allegro_api.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using ixraLio.Parcel.Formatki;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Waybills of the shop settings IdUstawienia still to be sent to the ERP (waybills with
    /// LaterAddToERP), read from the program's own database. Opened from Form1's Allegro menu;
    /// "Wyślij do ERP" writes them into the ERP's documents as the parcels window does.
    /// </summary>
    public class a_paczka : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private readonly string ErpNazwaPlatnosci;
        private readonly List<string> Numery;
        private RadGridView gvPaczki;
        private RadButton butWyslij;

        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public int IdFirmy { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public a_paczka(string connStr, string connStrEmo, string emoBaza, string erpBaza, string erpNazwaPlatnosci, List<string> numery)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.ErpBaza = erpBaza;
            this.ErpNazwaPlatnosci = erpNazwaPlatnosci;
            this.Numery = numery;
        }

        private void a_paczka_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                BaseADONETHelper.FillDT(conn, "SELECT Id, Number, TrackingNumber, DocumentNumber, Customer, State, Carrier FROM waybills WHERE Setting = @sklep AND LaterAddToERP = 1", "waybills", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            this.gvPaczki.DataSource = ds.Tables.Contains("waybills") ? ds.Tables["waybills"] : null;
        }

        /// <summary>
        /// The step of the parcels window's "send to ERP" (WayBill_cs): every waybill of this shop
        /// kept for later becomes an order (its document, number, tracking number, flag and
        /// carrier) that Orders_cs.AddToERP writes into the ERP, with the ERP connection as Form1
        /// sets it, the operator (Pracownik) and the parcel and carrier fields of uProdukty.
        /// Returns the orders handed over.
        /// </summary>
        private List<UniversalControl.Order> WyslijDoERP()
        {
            var lOrders = WayBill_cs.OrdersKeptForERP(this.ConnStrEmo, this.IdUstawienia);
            if (lOrders.Count > 0)
            {
                Orders_cs.AddToERP(new UniversalControl.InuputMakeShipping
                {
                    AppConfig = new wapro2sklep.DbConfigParameters(),
                    UserID = this.uProdukty.Pracownik,
                    ErrorCmdLog = this.uProdukty.ErrorLogCmd,
                    evLog = this.evLog,
                    lOrders = lOrders,
                    IdProgramu = this.IdProgramu,
                    IdUstawienia = this.IdUstawienia,
                    ERPDB = this.ErpBaza,
                    PolePaczki = this.uProdukty.PolePaczki,
                    PoleSpedytor = this.uProdukty.PoleSpedytor
                }, this.ConnStrEmo);
            }
            return lOrders;
        }

        private void butWyslij_Click(object sender, EventArgs e)
        {
            var lOrders = this.WyslijDoERP();
            if (lOrders.Count == 0)
            {
                MessageBox.Show(this, "Brak listów do wysłania do ERP.", "Wysyłka do ERP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(this, string.Join(Environment.NewLine, lOrders.Select(o => o.Number + ": " + o.Message)), "Wysyłka do ERP", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.a_paczka_Load(sender, e);
        }

        private void InitializeComponent()
        {
            this.gvPaczki = new RadGridView();
            this.butWyslij = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvPaczki.Dock = DockStyle.Fill;
            this.gvPaczki.ReadOnly = true;
            this.gvPaczki.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvPaczki.Name = "gvPaczki";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.butWyslij.Dock = DockStyle.Bottom;
            this.butWyslij.Name = "butWyslij";
            this.butWyslij.Text = "Wyślij do ERP";
            this.butWyslij.Click += new EventHandler(this.butWyslij_Click);
            this.Controls.Add(this.gvPaczki);
            this.Controls.Add(this.butWyslij);
            this.Name = "a_paczka";
            this.Text = "Allegro - paczki do ERP";
            this.Load += new EventHandler(this.a_paczka_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
