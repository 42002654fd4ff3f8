/*
 * Lets a user edit a product's HTML description in an embedded editor and writes it back to the
 * database. The caller sets opis, Produkt and Sklep before showing the form, and Load copies opis
 * into the editor and hooks the editor's Save button. A save makes two writes on one connection
 * and transaction: the product object's ZmienOpis, then a stored procedure in the configuration
 * database. It commits only if both succeed. On close, edits that were not saved prompt for one
 * more save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_opis : Form
    {
        int _sklep;

        public int Sklep
        {
            get { return _sklep; }
            set { _sklep = value; }
        }
        int _produkt;

        public int Produkt
        {
            get { return _produkt; }
            set { _produkt = value; }
        }
        int _dystrybutor;

        public int Dystrybutor
        {
            get { return _dystrybutor; }
            set { _dystrybutor = value; }
        }
        string _kodDostawcy;

        public string KodDostawcy
        {
            get { return _kodDostawcy; }
            set { _kodDostawcy = value; }
        }
        /// <summary>
        /// Text handed to each save; the close handler compares it with the editor to detect
        /// unsaved edits.
        /// </summary>
        public string opis;
        /// <summary>
        /// Each save opens its own connection with this string.
        /// </summary>
        readonly string ConnStr;

        public w_opis(string connStr)
        {
            this.opis = string.Empty;
            InitializeComponent();
            ConnStr = connStr;
        }

        private void w_opis_Load(object sender, EventArgs e)
        {
            // opis must be set before the form is shown, because the editor reads it only here.
            this.wFHEditor.BodyHtml = this.opis;
            wFHEditor.ToolbarItemOverrider.SaveButtonClicked += _factoryBtnSave_Click;
        }

        /// <summary>
        /// Returns true only when both writes succeed and the transaction commits; an exception
        /// shows a message box and returns false.
        /// </summary>
        bool OpisSave()
        {
            bool isSuccess = false;
            SqlTransaction trans = null;
            try
            {
                bool error = false;
                using (SqlConnection Conn = new SqlConnection(ConnStr))
                {
                    Conn.Open();
                    trans = Conn.BeginTransaction();

                    erp_api.wapro.produkt.produkty zmiana = new erp_api.wapro.produkt.produkty(Conn, trans);
                    zmiana.Conn = Conn;
                    zmiana.Transaction = trans;
                    zmiana.Tw_id = Produkt;
                    zmiana.Tw_charakter = this.opis;
                    if (!zmiana.ZmienOpis())
                    {
                        error = true;
                    }
                    string bazaDocelowa = Conn.Database;
                    // The stored procedure runs against the database named in settings, still on
                    // the same connection and transaction.
                    Conn.ChangeDatabase(Properties.Settings.Default.WAPRO_BazaKonf);
                    // OpisWbazie runs even when ZmienOpis failed; either failure rolls back both
                    // writes.
                    if (!this.OpisWbazie(Conn, trans) || error)
                    {
                        isSuccess = false;
                        trans.Rollback();
                    }
                    else
                    {
                        isSuccess = true;
                        trans.Commit();
                    }
                    Conn.Close();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, ": " + err.Message, "ERROR Produkt: Opis", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                trans = null;
            }

            return isSuccess;
        }
        /// <summary>
        /// Reports failure by returning false and showing a message instead of throwing, so
        /// OpisSave decides on the rollback.
        /// </summary>
        bool OpisWbazie(SqlConnection lConn, SqlTransaction trans)
        {
            bool respons = false;
            try
            {
                SqlCommand cmd = new SqlCommand("ap_producent_produkt_opis_zmien", lConn)
                {
                    Transaction = trans,
                    CommandType = System.Data.CommandType.StoredProcedure
                };

                cmd.Parameters.Add("@fid", System.Data.SqlDbType.Int).Value = this.Sklep;
                cmd.Parameters.Add("@tw_Id", System.Data.SqlDbType.Int).Value = this.Produkt;
                cmd.Parameters.Add("@opis", System.Data.SqlDbType.Text).Value = this.opis;
                cmd.ExecuteNonQuery();
                respons = true;
            }
            catch (Exception err)
            {
                respons = false;
                MessageBox.Show(this, ": " + err.Message, "ERROR Produkt: OpisWbazie", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }
            return respons;
        }

        private void _factoryBtnSave_Click(object sender, EventArgs e)
        {
            // Restored on failure, so opis differs from the editor again and closing still offers
            // to save.
            string poprzedniOpis = this.opis;
            this.opis = this.wFHEditor.BodyHtml;
            if (OpisSave())
            {
                if (MessageBox.Show("Czy zamknąć okno?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.opis = poprzedniOpis;
            }
        }

        private void w_opis_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After a successful save, opis already equals the editor text, so no prompt appears.
            if (this.opis != this.wFHEditor.BodyHtml)
            {
                this.opis = this.wFHEditor.BodyHtml;
                if (MessageBox.Show("Wysłać zmiany do Opisu Sklepu?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    OpisSave();
                }
            }
        }
    }
}
