/*
 * Shows a product description as HTML in a ribbon rich-text editor and saves it back to the WAPRO
 * databases. On Load, the HTML in opis is imported into the editor. The constructor hides the
 * existing quick-access items and adds a "zapisz" button. That button exports the document to
 * HTML, drops a leading UTF-8 byte order mark and calls SaveDescription. SaveDescription makes two
 * writes in one transaction and commits only if both succeed. Callers set Sklep, Produkt and opis
 * before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinForms.Documents;
using Telerik.WinForms.Documents.FormatProviders;
using Telerik.WinForms.Documents.FormatProviders.Html;
using Telerik.WinForms.Documents.Model;




using wapro2sklep.Properties;



namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_opis_telerik : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Set once in the constructor; each save opens a new connection from it.
        /// </summary>
        readonly private string ConnStr;
        private int cfl;
        private int cfm;
        public int Sklep { 
        get {return cfl;}
        set { cfl = value; }
        }
        public int Produkt
        {
            get { return cfm; }
            set { cfm = value; }
        }

        /// <summary>
        /// HTML read into the editor on Load and replaced by the exported HTML after every save
        /// attempt.
        /// </summary>
        public string opis;
        public string NazwaProduktu;
        public w_opis_telerik(string connStr)
        {
            InitializeComponent();
            ConnStr = connStr;
            opis = string.Empty;
            NazwaProduktu = string.Empty;
            RadMenuItem btnSave = new RadMenuItem();
            btnSave.Click += new EventHandler(NewSave);
            btnSave.Text = "zapisz";

            // Items are collapsed, not removed, so only the added save button is visible in the
            // quick-access bar.
            foreach (RadItem item in this.richTextEditorRibbonBar1.QuickAccessToolBarItems.ToArray())
            {
                item.Visibility = ElementVisibility.Collapsed;
            }
            this.richTextEditorRibbonBar1.QuickAccessToolBarItems.Add(btnSave);
        }



        public void NewSave(object Sender, EventArgs args)
        {
            RadMenuItem radMenuItem = (RadMenuItem)Sender;

            var htmlFormatProvider = new HtmlFormatProvider();

            RadDocument document = this.radRichTextEditor1.Document;
            var a = ((IDocumentFormatProvider)htmlFormatProvider).Export(document);
            string documentStr = System.Text.Encoding.UTF8.GetString(a);            
            // The exported bytes may begin with a UTF-8 byte order mark, which decodes to the
            // single character U+FEFF. Remove then strips just that one character.
            if (documentStr.StartsWith(Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()), StringComparison.Ordinal))
            {
                documentStr = documentStr.Remove(0, Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()).Length);
            }
 
            SaveDescription(documentStr);
            // Assigned whether or not SaveDescription returned true.
            this.opis = documentStr;
        }

        public void ImportDescription()
        {
            IDocumentFormatProvider providerDoc = new HtmlFormatProvider();
            this.radRichTextEditor1.Document = providerDoc.Import(Encoding.UTF8.GetBytes(opis));
        }

        /// <summary>
        /// Returns true only when both ZmienOpis and the stored procedure succeed. Any exception is
        /// shown in a message box and gives false.
        /// </summary>
        public bool SaveDescription(string description)
        {
            bool success = false;
            try
            {
                SqlTransaction trans;
                bool fail = false;
                using (SqlConnection lConn = new SqlConnection(ConnStr))
                {
                    lConn.Open();
                    trans = lConn.BeginTransaction();
                    
                    var i = new erp_api.wapro.produkt.produkty(lConn, trans);

                    i.Conn = lConn;
                    i.Transaction = trans;
                    i.Tw_id = this.Produkt;
                    i.Tw_charakter = description;
                    if (!i.ZmienOpis()) fail = true;

                    var x = lConn.Database;
                    // Switches the same open connection to the configured database, so the stored
                    // procedure runs inside the transaction that already holds the product update.
                    lConn.ChangeDatabase(Properties.Settings.Default.WAPRO_BazaKonf);


                    // DescriptionInDatabase runs even when ZmienOpis failed; the rollback then
                    // undoes both writes.
                    if (!DescriptionInDatabase(lConn, trans, description) || fail){
                        success = false;
                        trans.Rollback();
                    }
                    else
                    {
                        success= true;
                        trans.Commit();
                    }

                    lConn.Close();
                }
            }
            catch (Exception e)
            {
                success = false;
                MessageBox.Show(this, "Blad: " + e.Message, "Zapisywanie do bazy WAPRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return success;
        }
        /// <summary>
        /// Runs SOF_Win_StronyWWW_UpdateOpis with the shop, product and description inside the
        /// caller's transaction. It reports errors in a message box and returns false so the caller
        /// rolls back.
        /// </summary>
        private bool DescriptionInDatabase(SqlConnection lConn, SqlTransaction trans, string description)
        {
            bool success = false;

            try
            {
                using (SqlCommand cmd = new SqlCommand("SOF_Win_StronyWWW_UpdateOpis", lConn))
                {
                    cmd.Transaction = trans;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@sklepID", SqlDbType.Int).Value = this.Sklep;
                    cmd.Parameters.Add("@ProduktID", SqlDbType.Int).Value = this.Produkt;
                    cmd.Parameters.Add("@Opis_Str", SqlDbType.Text).Value = description;
                    cmd.ExecuteNonQuery();
                }

                success = true;
            }
            catch (Exception e)
            {
                success = false;
                MessageBox.Show(this, "Blad: " + e.Message, "Zapisywanie do bazy WAPRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }

            return success;
        }

        private void w_opis_telerik_Load(object sender, EventArgs e)
        {
            richTextEditorRibbonBar1.Text = string.Format("Edytor", NazwaProduktu);

            // Import happens on Load, so opis assigned after construction but before showing is
            // what the editor displays.
            ImportDescription();
        }
    }
}
