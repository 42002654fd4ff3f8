/*
 * Loads a table of price ranges and margins from an XML file, shows it in a grid for editing,
 * checks the edits, and writes the table back to the same file. Load settles the file path,
 * creates the file or a default row when needed, then reads it into DS, whose first table feeds
 * the grid. Each row's start price is derived from the previous row's end plus 0,01, and
 * validation, the helper fillers and closing all keep to that chain. The shared flag spr, set by a
 * mouse press in the grid, gates cell validation. ZapiszZmiany rebuilds the whole file from the
 * grid rows, and closing the form offers to call it.
 */
using System;
using System.Xml;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ixraLio.formatki
{
    public partial class uni_marza : Form
    {
        /// <summary>
        /// Path of the XML file. An empty value at Load time is replaced by marze.xml in the
        /// application's startup folder, so set it before the form loads to use another file.
        /// </summary>
        public string MarzeXML
        {
            get
            {
                return marzeXML;
            }
            set
            {
                marzeXML = value;
            }
        }
        /// <summary>
        /// Holds the table read from the file. Its first table's DefaultView is the grid's data
        /// source, so grid edits change DS.Tables[0].
        /// </summary>
        private DataSet DS = new DataSet();
        private string marzeXML = String.Empty;
        public uni_marza()
        {
            InitializeComponent();
        }

        private void uni_marza_Load(object sender, EventArgs e)
        {
            if (marzeXML == String.Empty)
            { marzeXML = String.Format("{0}\\marze.xml", Application.StartupPath); }

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try
            {
                // Any load failure, such as a missing file or bad XML, falls to StworzXML, which
                // overwrites the path with an empty marze root and reloads it.
                xmlDoc.Load(marzeXML);
            }
            catch
            {
                StworzXML(marzeXML, xmlDoc);
            }

            //sprawdzam i generuje node'y
            string z1 = "/marze/marza";
            System.Xml.XmlNodeList nodeList1 = xmlDoc.SelectNodes(z1);
            // With no marza element, a default range of 0 to 100 with margin 20 is added and saved
            // at once, so the ReadXml below finds a row to build a table from.
            if (nodeList1.Count == 0)
            {
                XmlNode nadrzedny2   = xmlDoc.DocumentElement;
              
                XmlElement node = xmlDoc.CreateElement("marza");
                nadrzedny2.AppendChild(node);
                node.SetAttribute("cena_od", "0");
                node.SetAttribute("cena_do", "100");
                node.SetAttribute("value", "20");

                xmlDoc.Save(marzeXML);
            }
            xmlDoc = null;

            // POKAZYWANIE ZAWARTOSCI XML W DATAGRIDVIEW
            DS.ReadXml(marzeXML);
            try
            {
                // Columns come from the attributes in the order cena_od, cena_do, value. The start
                // column is read-only because its values are derived from the previous row's end.
                dGVmarza.DataSource = DS.Tables[0].DefaultView;
                dGVmarza.Columns[0].ReadOnly = true;
                dGVmarza.Columns[0].HeaderText = "Cena od";
                dGVmarza.Columns[1].HeaderText = "Cena do";
                dGVmarza.Columns[2].HeaderText = "Marża";

                // These handlers are attached only after binding; if any line above throws, they
                // are not attached.
                dGVmarza.RowValidating += new DataGridViewCellCancelEventHandler(dGVmarza_RowValidating);
                dGVmarza.CellValidating += new DataGridViewCellValidatingEventHandler(dGVmarza_CellValidating);
            }
            catch (Exception ex) { string komunikat = ex.Message; }
        }

        /// <summary>
        /// Writes a declaration and an opened marze element; Close ends the open element, giving an
        /// empty root. The file is then loaded into the given document, replacing its contents, so
        /// every caller starts from an empty table.
        /// </summary>
        private static void StworzXML(string filename, XmlDocument xmlDoc)
        {
            XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteProcessingInstruction("xml",
            "version='1.0' encoding='UTF-8'");

            writer.WriteStartElement("marze");
            writer.Close();

            xmlDoc.Load(filename);
        }

        /// <summary>
        /// The three helpers first fill blank cells and always return true, so the result rests on
        /// the null checks, the integer match after commas are removed, and end above start.
        /// Example: start 101, end 150 passes; end 90 cancels and keeps the row selected. An
        /// exception only shows its message.
        /// </summary>
        private void dGVmarza_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            Regex r = new Regex("^\\d+$");
            try
            {
                if (UstalWartoscOd(dataGrid.Rows[e.RowIndex].Cells[0]) && UstalWartoscDo(dataGrid.Rows[e.RowIndex].Cells[1]) && MarzaDefault(dataGrid.Rows[e.RowIndex].Cells[2]) && dataGrid.Rows[e.RowIndex].Cells[0].Value != null && dataGrid.Rows[e.RowIndex].Cells[1].Value != null && dataGrid.Rows[e.RowIndex].Cells[2].Value != null && r.IsMatch(dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString().Replace(",", "")) && r.IsMatch(dataGrid.Rows[e.RowIndex].Cells[1].Value.ToString().Replace(",", "")) && r.IsMatch(dataGrid.Rows[e.RowIndex].Cells[2].Value.ToString().Replace(",", "")) && Convert.ToDecimal(dataGrid.Rows[e.RowIndex].Cells[1].Value.ToString()) > Convert.ToDecimal(dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString()))
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex) { tSSLabel.Text = ex.Message; tSSLabel.ForeColor = Color.Red; }
        }

        /// <summary>
        /// Runs only after spr is set. An end value passes when it is an integer, above its own
        /// start, the next row exists and is not the new row, and it stays below that row's start.
        /// Example: start 0, next start 101, typing 80 passes and moves the next start to 80,01. A
        /// non-integer margin is rejected with a message.
        /// </summary>
        private void dGVmarza_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (spr == true)
            {
                DataGridView dataGrid  = (DataGridView)sender;
                // POPRAWNOŚĆ DANYCH WEJŚCIOWYCH
                Regex r = new Regex("^\\d+$");

                // Ograniczenie wartości KONCOWEJ na podstawie wartości POCZĄTKOWEJ
                if (e.ColumnIndex == 1 && r.IsMatch(e.FormattedValue.ToString()) && UstalWartoscOd(dataGrid.Rows[e.RowIndex].Cells[0]) && Convert.ToDecimal(e.FormattedValue.ToString().Replace(",", ".")) > Convert.ToDecimal(dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString()) && (e.RowIndex + 1) < (dataGrid.Rows.Count - 1) && Convert.ToDecimal(e.FormattedValue.ToString().Replace(",", ".")) < Convert.ToDecimal(dataGrid.Rows[e.RowIndex + 1].Cells[0].Value.ToString()))
                {
                    e.Cancel = false;
                    tSSLabel.Text = "OK";
                    tSSLabel.ForeColor = Color.Black;

                    if (e.ColumnIndex == 1 && e.RowIndex < dataGrid.Rows.Count)
                    {
                        dataGrid.Rows[e.RowIndex + 1].Cells[0].Value = Convert.ToDecimal(e.FormattedValue.ToString()) + Convert.ToDecimal("0,01");
                    }
                }

                // sprawdzam, czy wpisana liczba jest mniejsza od poprzedniej i pokazuję jakie powinienem wpisać:
                else
                {
                    // blokowanie wpisania większej wartości od poprzedniej:
                    if (e.ColumnIndex == 1 && e.RowIndex + 1 < dataGrid.Rows.Count - 1 && dataGrid.Rows[e.RowIndex + 1].Cells[0].Value != null && r.IsMatch(e.FormattedValue.ToString().Replace(".",",")) && Convert.ToDecimal(e.FormattedValue.ToString().Replace(".", ",")) > Convert.ToDecimal(dataGrid.Rows[e.RowIndex + 1].Cells[0].Value.ToString()))
                    {
                        // Reached when the typed end is not below the next row's start, e.g. next
                        // start 101 and typed 150; the message shows the allowed limit.
                        tSSLabel.Text = "Wpisywana wartość nie może być większa niż: " +dataGrid.Rows[e.RowIndex + 1].Cells[0].Value.ToString();
                        tSSLabel.ForeColor = Color.Red;
                        e.Cancel = true;
                    }

                    // blokowanie wpisywania tekstu:
                    else if (e.ColumnIndex == 2 && e.FormattedValue.ToString().Length > 0 && !r.IsMatch(e.FormattedValue.ToString()))
                    { tSSLabel.Text = "Marża musi być liczbą."; tSSLabel.ForeColor = Color.Red; e.Cancel = true; }

                    /// blokowanie wpisania mniejszej wartości od poczatkowej:
                    else if (e.ColumnIndex == 1 & r.IsMatch(e.FormattedValue.ToString().Replace(".", ",")) && Convert.ToDecimal(e.FormattedValue.ToString().Replace(".", ",")) < Convert.ToDecimal(dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString()))
                    {
                        // Reached when the typed end is below the row's own start. Other failed
                        // cases, such as an end in the last data row, fall through without
                        // cancelling.
                        tSSLabel.Text = "Wpisywana wartość nie może być mniejsza niż: " + dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                        tSSLabel.ForeColor = Color.Red;
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Row 0's start is always reset to 0. A blank start in a later row becomes the previous
        /// row's end plus 0,01, e.g. 100 gives 100,01. The string is parsed with the current
        /// culture, so 0,01 is one hundredth where comma is the decimal separator.
        /// </summary>
        private bool UstalWartoscOd(DataGridViewCell _cel)
        {
            if (_cel.RowIndex > 0)
            {
                if (_cel.FormattedValue == null || _cel.FormattedValue.ToString() == string.Empty)
                {
                    _cel.Value = Convert.ToDecimal(dGVmarza.Rows[_cel.RowIndex - 1].Cells[1].Value.ToString()) + Convert.ToDecimal("0,01");
                }
            }
            else if (_cel.RowIndex == 0)
            { _cel.Value = 0; }
            
            return true;
        }

        /// <summary>
        /// A blank end becomes start plus 49,99, e.g. start 100,01 gives 150.
        /// </summary>
        private bool UstalWartoscDo(DataGridViewCell _cel)
        {
            if (_cel.FormattedValue == null || _cel.FormattedValue.ToString() == string.Empty)
            {
                _cel.Value = Convert.ToDecimal(dGVmarza.Rows[_cel.RowIndex].Cells[0].Value.ToString()) + Convert.ToDecimal("50") - Convert.ToDecimal("0,01");
            }

            return true;
        }

        private bool MarzaDefault(DataGridViewCell _cel)
        {
            if (_cel.FormattedValue == null || _cel.FormattedValue.ToString() == string.Empty)
            {
                _cel.Value = "20";
            }

            return true;
        }

        /// <summary>
        /// Takes the index of the selected row, collects rows from it up to the one before the last
        /// (the new row), and removes them after collecting so indexes do not shift while removing.
        /// Example: four rows plus the new row, row 2 selected, removes rows 2 and 3. With no
        /// selection, removal starts at row 0.
        /// </summary>
        private void usuńRekordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult usun = MessageBox.Show(this, "Czy chce usunąć rekord ? " + Environment.NewLine + "Uwaga: Usunięcie tego rekordu spowoduje usunięcie wszystkich rekodów znajdujących się poniżej.", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
            if (usun == DialogResult.Yes)
            {
                int wsk_przesuniecia = 0;
                int licznik = 0;
                int licznik2 = this.dGVmarza.Rows.Count - 1;
                DataGridViewRow[] coDUsuniecia = new DataGridViewRow[dGVmarza.Rows.Count];
                foreach (DataGridViewRow rw in dGVmarza.SelectedRows) wsk_przesuniecia = rw.Index;               
                for (int i = wsk_przesuniecia; i < licznik2; i++) { coDUsuniecia[licznik] = dGVmarza.Rows[i]; licznik++; }                
                foreach (DataGridViewRow row in coDUsuniecia) if (row != null) dGVmarza.Rows.Remove(row);
            }
        }

        private void zapiszDaneToolStripMenuItem_Click(object sender, EventArgs e)
        { ZapiszZmiany(); }

        /// <summary>
        /// Rows with a null start, such as the new row, are skipped. Values are written as their
        /// strings, so decimals keep the current culture's format.
        /// </summary>
        private void ZapiszZmiany()
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            StworzXML(marzeXML, xmlDoc);
            XmlNode nadrzedny2 = xmlDoc.DocumentElement;

            foreach (DataGridViewRow Row in dGVmarza.Rows)
            {
                if (Row.Cells[0].Value != null)
                {
                    XmlElement node = xmlDoc.CreateElement("marza");
                    nadrzedny2.AppendChild(node);
                    node.SetAttribute("cena_od", Row.Cells[0].Value.ToString());
                    node.SetAttribute("cena_do", Row.Cells[1].Value.ToString());
                    node.SetAttribute("value", Row.Cells[2].Value.ToString());
                }
            }

            xmlDoc.Save(marzeXML);
            xmlDoc = null;
        }
        /// <summary>
        /// Set to true by a mouse press in the grid and not reset anywhere in this class, so cell
        /// validation stays off until the grid is first clicked.
        /// </summary>
        bool spr;


        // JEZELI FOCUS GDY HAŚ W GRIDZIE
        private void dGVmarza_MouseDown(object sender, MouseEventArgs e)
        { spr = true; }


        // AUTOMATYCZNIE GENERUJĘ WARTOŚCI DLA KOLUMNY "OD"
        private void dGVmarza_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // For the end and margin columns, a value that is not an integer loses its last
            // character. Setting Value raises this event again, so trimming repeats until the
            // value matches or is empty, e.g. 1a2 becomes 1a, then 1.
            DataGridView dataGrid = (DataGridView)sender;
            Regex r = new Regex("^\\d+$");

            if (e.RowIndex >= 0)
            {
                string wartosc = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    if (wartosc.Length > 0 && !r.IsMatch(wartosc)) { dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = wartosc.Substring(0, wartosc.Length - 1); tSSLabel.Text = "Wpisywana wartość może być tylko liczbą całkowitą."; tSSLabel.ForeColor = Color.Red; }
                }
            }
        }
        /// <summary>
        /// Fills blanks in every row except the new row. The first row defaults to start 0 and end
        /// 1. After each row the next start becomes this row's end plus 0,01 and the next end that
        /// plus 50, e.g. end 100 gives 100,01 and 150,01. An unparsable end gives 0 and a next
        /// start of 0,01.
        /// </summary>
        private void a_marze_FormClosing(object sender, FormClosingEventArgs e)
        {
            // jak wyjde z obszaru, to ustali poprowne wartości na kolumnie ramowej:
            decimal pocz = new decimal();
            decimal konco = Decimal.One;
            foreach (DataGridViewRow Row in dGVmarza.Rows)
            {
                if (!Row.IsNewRow)
                {
                    if (Row.Cells[0].Value == null || Row.Cells[0].Value.ToString() == string.Empty)
                    {
                        Row.Cells[0].Value = pocz.ToString();
                    }

                    if (Row.Cells[1].Value == null || Row.Cells[1].Value.ToString() == string.Empty)
                    {
                        Row.Cells[1].Value = konco.ToString();
                    }

                    if (Row.Cells[2].Value == null || Row.Cells[2].Value.ToString() == string.Empty)
                    {
                        Row.Cells[2].Value = "20";
                    }

                    decimal.TryParse(Row.Cells[1].Value.ToString(), out pocz);
                    pocz = pocz + Convert.ToDecimal("0,01");
                    konco = pocz + Convert.ToDecimal("50,00");
                }
            }

            // ZAPISUJĘ PLIK:
            DialogResult zapisac = MessageBox.Show(this, "Czy chce zapisać zmiany w konfiguracji marży ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            // Closing is not cancelled, so the form closes whether or not the user saves.
            if (zapisac == DialogResult.Yes)
            {
                ZapiszZmiany();
            }
        }
    }
}
