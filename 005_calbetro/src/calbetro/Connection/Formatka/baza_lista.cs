/*
 * Lets the user pick a database on the SQL Server named by a connection string. CheckDB and the
 * form's Load handler both pick one of the Queries texts from the Aplikacja value, run it, and
 * read the "Baza danych" column it returns. CheckDB only tests whether a given name is among those
 * rows, while the form lists them in a read-only grid. Clicking a row stores its name in dbName
 * and closes the form, so callers read dbName after the form closes. It stays null if the user
 * closes the form without choosing or the load fails.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace calbetro.Connection.Formatka
{
    public partial class baza_lista : Form
    {
        private readonly string ConnStr;
        private readonly string Aplikacja;
        /// <summary>
        /// Backing field for dbName; only a grid click sets it.
        /// </summary>
        private string m;
        /// <summary>
        /// Filled by the Load handler and bound to the grid through its DefaultView.
        /// </summary>
        private DataTable dt;

        public string dbName
        {
            get
            {
                return m;
            }

            set
            {
                m = value;
            }
        }

        /// <summary>
        /// Returns true only when dbName equals a returned name under case-sensitive ordinal
        /// comparison, so with rows "A" and "B", "a" gives false. Any exception, whether from
        /// opening the connection, running the query or a missing "Baza danych" column, yields
        /// false instead of propagating.
        /// </summary>
        public static bool CheckDB(string ConnStr, string Aplikacja, string dbName)
        {
            bool exist = false;
            string query = string.Empty;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnStr))
                {
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        // Any Aplikacja value not matched here falls back to Queries.Subiekt. The
                        // Load handler repeats this mapping, so change both places together.
                        if (Aplikacja == "Subiekt robogiga" || Aplikacja == "Subiekt Nexo") query = Queries.Subiekt;
                        else if (Aplikacja == "A2S Progres") query = Queries.A2S;
                        else if (Aplikacja == "Wapro InsERT") query = Queries.Wapro;
                        else if (Aplikacja == "Comarch XL") query = Queries.Wapro;
                        else query = Queries.Subiekt;

                        DataTable dt = new DataTable();
                        using (SqlCommand command = new SqlCommand(query, connection))
                        using (SqlDataAdapter adp = new SqlDataAdapter(command)) adp.Fill(dt);
                        List<DBName> lBazy = new List<DBName>();
                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // The column name must match the alias used in the Queries texts, or
                            // the indexer throws and the catch turns the result into false.
                            lBazy.Add(new DBName() { Nazwa = dataRow["Baza danych"].ToString() });
                        }

                        exist = lBazy.Where(x => x.Nazwa == dbName).Count() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                exist = false;
            }

            return exist;
        }

        /// <summary>
        /// Only stores its arguments; no database work happens until the Load event.
        /// </summary>
        public baza_lista(string ConnStr, string Aplikacja)
        {
            dt = new DataTable();
            InitializeComponent();
            this.ConnStr = ConnStr;
            this.Aplikacja = Aplikacja;
        }

        public class DBName { public string Nazwa { get; set; } }

        /// <summary>
        /// A failed connection.Open() leaves the connection closed, so the else branch below shows
        /// the connection message and closes the form.
        /// </summary>
        private void baza_lista_Load(object sender, EventArgs e)
        {
            using (SqlConnection connection = new SqlConnection(this.ConnStr))
            {
                try { connection.Open(); } catch (Exception) { }
                if (connection.State == ConnectionState.Open)
                {
                    try
                    {
                        string query = string.Empty;
                        if (Aplikacja == "Subiekt robogiga" || Aplikacja == "Subiekt Nexo") query = Queries.Subiekt;
                        else if (Aplikacja == "A2S Progres") query = Queries.A2S;
                        else if (Aplikacja == "Wapro InsERT") query = Queries.Wapro;
                        else if (Aplikacja == "Comarch XL") query = Queries.Wapro;
                        else query = Queries.Subiekt;
                        using (SqlCommand command = new SqlCommand(query, connection))
                        using (SqlDataAdapter adp = new SqlDataAdapter(command)) adp.Fill(dt);
                        // A query that finds no databases still returns its column, so the grid
                        // shows an empty list rather than failing.
                        dgvBaza.DataSource = dt.DefaultView;
                        dgvBaza.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, $"Błąd pobierania listy baz danych!{System.Environment.NewLine}" + ex.Message,
                                        "Program ralvaRio", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    connection.Close();
                }
                else
                {
                    MessageBox.Show(this, $"Niepoprawna konfiguracja połączenia!{System.Environment.NewLine}",
                                    "Program ralvaRio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
        }

        private void dgvBaza_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // MultiSelect is off and selection is by full row, so at most one row is selected. The
            // loop therefore takes that row's name and closes the form.
            foreach (DataGridViewRow row in dgvBaza.SelectedRows)
            {
                dbName = row.Cells["Baza danych"].Value.ToString();
                this.Close();
            }
        }
    }
}
