/*
 * Shows, read-only, the documents processed for one shop setting within a number of past days. The
 * constructor stores the connection strings, kind and day count. On load, the form reads
 * documents_processing from ConnStrEmo into a DataSet and binds it to a grid that fills the
 * window. IdUstawienia is a settable property, not a constructor argument, so the caller must set
 * it before the form loads; left unset it is 0 and selects setting 0.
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
    /// Documents processed for the shop settings IdUstawienia in the last days given to the
    /// constructor (documents_processing), read from the program's own database. Opened from
    /// Form1's Allegro menu.
    /// </summary>
    public class a_document : RadForm
    {
        private readonly calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters DbConfig;
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string Rodzaj;
        private readonly int Dni;
        private RadGridView gvDokumenty;

        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public int IdFirmy { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }

        public a_document(calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbConfig, string connStr, string connStrEmo, string rodzaj, int dni)
        {
            InitializeComponent();

            this.DbConfig = dbConfig;
            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.Rodzaj = rodzaj;
            this.Dni = dni;
        }

        private void a_document_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                // The cutoff is midnight Dni days back: with Dni 7, rows dated from the start of
                // the day a week ago onward are listed, today included; with Dni 0, only rows from
                // today's midnight on are listed.
                BaseADONETHelper.FillDT(conn, "SELECT proc_Id, proc_Number, proc_TypeId, proc_Date FROM documents_processing WHERE proc_SklepId = @sklep AND proc_Date >= @od", "documents_processing", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia), new SqlParameter("@od", DateTime.Today.AddDays(-this.Dni)) });
            }
            // If the fill produced no documents_processing table, the grid gets null and shows no
            // rows.
            this.gvDokumenty.DataSource = ds.Tables.Contains("documents_processing") ? ds.Tables["documents_processing"] : null;
        }

        private void InitializeComponent()
        {
            this.gvDokumenty = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvDokumenty.Dock = DockStyle.Fill;
            this.gvDokumenty.ReadOnly = true;
            this.gvDokumenty.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvDokumenty.Name = "gvDokumenty";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvDokumenty);
            this.Name = "a_document";
            this.Text = "Allegro - dokumenty";
            this.Load += new EventHandler(this.a_document_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
