/*
 * Edits a word list stored in the XML file at PathWykluczenia, where a slowa root holds slowo
 * elements with value, wyklucz and wyjatek attributes. Loading reads the file and fills the grid
 * with one row per word: the text, then two check boxes. If loading fails, an empty root is
 * written first, and if there are no words, three defaults are added. The grid is the only working
 * copy, and saving rebuilds the whole file from its rows. Validation limits words to the
 * characters in a pattern and keeps each row's two check boxes opposite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ixraLio.formatki
{
    public partial class slownik_wykluczenia : Form
    {
        System.Data.DataSet DS = new DataSet();
        private string pathWykluczenia = string.Empty;
        /// <summary>
        /// Both the load and save steps read and write this path, so it must be set before the form
        /// loads.
        /// </summary>
        public string PathWykluczenia { get => pathWykluczenia; set => pathWykluczenia = value; }
        public slownik_wykluczenia()
        {
            InitializeComponent();       
        }

        private void slownik_wykluczenia_Load(object sender, EventArgs e)
        {  
           XmlDocument xmlDoc = new XmlDocument(); //* create an xml document object.
            // Any load failure, whether the file is missing or malformed, leads StworzXML to
            // overwrite the file with an empty slowa root and load that into the same xmlDoc.
            try
            {
                xmlDoc.Load(pathWykluczenia); //* load the Xml document from the specified file.
            }
            catch
            {
                StworzXML(pathWykluczenia, xmlDoc);
            }
            try
            {
                string xPath = "/slowa/slowo";
                XmlNodeList nodes = xmlDoc.SelectNodes(xPath);
                // Seeding happens only when there are no slowo nodes, so a list saved empty comes
                // back with the three defaults. The file is saved and the query is run again so
                // that nodes includes the new elements. If StworzXML also failed, DocumentElement
                // is null and the exception lands in the catch below.
                if (nodes.Count == 0)
                {
                    XmlElement rootElement = xmlDoc.DocumentElement;
                    XmlElement element = xmlDoc.CreateElement("slowo");
                    rootElement.AppendChild(element);
                    element.SetAttribute("value", "WYPRZEDAŻ");
                    element.SetAttribute("wyklucz", "true");
                    element.SetAttribute("wyjatek", "false");

                    element = xmlDoc.CreateElement("slowo");
                    rootElement.AppendChild(element);
                    element.SetAttribute("value", "Wyprzedaz");
                    element.SetAttribute("wyklucz", "true");
                    element.SetAttribute("wyjatek", "false");

                    element = xmlDoc.CreateElement("slowo");
                    rootElement.AppendChild(element);
                    element.SetAttribute("value", "WPRZEDAŻ");
                    element.SetAttribute("wyklucz", "true");
                    element.SetAttribute("wyjatek", "false");
                    xmlDoc.Save(pathWykluczenia);
                    nodes = xmlDoc.SelectNodes(xPath);
                }
                foreach (XmlNode node in nodes)
                {
                    // Cells are added in the grid's column order: text, wyklucz, wyjatek. A
                    // missing attribute throws, which stops the loop, so the remaining nodes are
                    // not shown and an error box appears.
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell dgvCell0 = new DataGridViewTextBoxCell();
                    dgvCell0.Value = node.Attributes["value"].Value;
                    row.Cells.Add(dgvCell0);

                    DataGridViewCheckBoxCell dgvCell1 = new DataGridViewCheckBoxCell();                  
                    // Only the exact string "true" gives a checked box; "True" or "1" read as
                    // unchecked.
                    dgvCell1.Value = node.Attributes["wyklucz"].Value == "true" ? true : false;
                    row.Cells.Add(dgvCell1);
                    dgvCell1 = new DataGridViewCheckBoxCell();
                    dgvCell1.Value = node.Attributes["wyjatek"].Value == "true" ? true : false;
                    row.Cells.Add(dgvCell1);
                    dGwykluczenia.Rows.Add(row);
                }             
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Opis:" + Environment.NewLine + ex.Message, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            xmlDoc = null;
        }

        /// <summary>
        /// Writes a declaration and opens slowa. Close ends the open element, so the file holds
        /// only an empty root, which is then loaded into the caller's document. Errors are shown
        /// and swallowed, which leaves xmlDoc without a root.
        /// </summary>
        private static void StworzXML(string filename, XmlDocument xmlDoc)
        {
            try
            {
                XmlTextWriter xmlTW = new XmlTextWriter(filename, Encoding.UTF8);
                xmlTW.Formatting = Formatting.Indented;
                xmlTW.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                xmlTW.WriteStartElement("slowa");
                xmlTW.Close();
                

                xmlDoc.Load(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Opis:" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Answering No skips saving, and the close is not cancelled, so unsaved grid edits are
        /// lost.
        /// </summary>
        private void s_wykluczenia_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(this,"Czy chce zapisać zmiany w słowniku wykluczeń ?","Komunikat",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes)
            {
                ZapiszZmiany();
            }
        }

        /// <summary>
        /// StworzXML first truncates the file to an empty root, so the grid rows become its whole
        /// content. Rows whose first cell is null, such as the new-row placeholder, are skipped.
        /// For example, a check box holding true gives "True", which is lowered to "true" and reads
        /// back as checked. A null or empty cell writes "false".
        /// </summary>
        private void ZapiszZmiany()
        {
            try
            {               
                XmlDocument xmlDoc = new XmlDocument();
                StworzXML(pathWykluczenia, xmlDoc);
                XmlNode rootElement = xmlDoc.DocumentElement;
                foreach (DataGridViewRow row in dGwykluczenia.Rows)
                {
                    if (row.Cells[0].Value != null)
                    {
                        try
                        {
                            XmlElement element = xmlDoc.CreateElement("slowo");
                            rootElement.AppendChild(element);
                            element.SetAttribute("value", row.Cells[0].Value.ToString());

                            if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != string.Empty)
                                element.SetAttribute("wyklucz", row.Cells[1].Value.ToString().ToLower());
                            else
                                element.SetAttribute("wyklucz", "false");
                            if (row.Cells[2].Value != null && row.Cells[2].Value.ToString() != string.Empty)
                                element.SetAttribute("wyjatek", row.Cells[2].Value.ToString().ToLower());
                            else
                                element.SetAttribute("wyjatek", "false");
                        }
                        catch (Exception ex)
                        {
                            // A row error is swallowed so the rows after it are still written.
                            string s = ex.Message;
                        }
                    }
                }
                xmlDoc.Save(pathWykluczenia);

                xmlDoc = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Opis: " + Environment.NewLine + ex.Message, "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Blocks leaving a row whose word is null, empty or has a character outside the pattern.
        /// It sets the row's error text and the status label; the new-row placeholder is exempt.
        /// IgnoreCase lets upper-case forms of the listed letters match. For example, "Wyprzedaż 2"
        /// passes, while "Wyprzedaż!" fails on "!".
        /// </summary>
        private void dGwykluczenia_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            Regex reg = new Regex("^[0-9A-Zęóąśłżźć ]+$",RegexOptions.IgnoreCase);
            DataGridView dw = (DataGridView)sender;
            try
            {
                if (dw.Rows[e.RowIndex].IsNewRow)
                    return;
                if (dw.Rows[e.RowIndex].Cells[0].Value == null || !reg.IsMatch(dw.Rows[e.RowIndex].Cells[0].Value.ToString()) || dw.Rows[e.RowIndex].Cells[0].Value.ToString() == string.Empty)
                {
                    e.Cancel = true;
                    dw.Rows[e.RowIndex].ErrorText = "Słowo może zawierać tylko znaki alfanumerycze i nie może być puste.";
                    tSSLabel.Text = "Błąd: Słowo może zawierać tylko znaki alfanumeryczne i nie może być puste.";
                }
                else
                {
                    dw.Rows[e.RowIndex].ErrorText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Removes the selected rows only after the user confirms. Removal changes the grid alone;
        /// the file changes only if the user saves on closing.
        /// </summary>
        private void usuńRekordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this,"Czy chce usunąć rekord ? ","Komunikat",MessageBoxButtons.YesNo,MessageBoxIcon.Error) == DialogResult.Yes && dGwykluczenia.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dGwykluczenia.SelectedRows)
                {
                    dGwykluczenia.Rows.Remove(row);
                }
                tSSLabel.Text = "Rekord został usunięty.";
                return;
            }
            // Reached after a No answer or an empty selection; the hint is shown only in the
            // second case.
            if (dGwykluczenia.SelectedRows.Count == 0)
                tSSLabel.Text = "Zaznacz rekord jeżeli chcesz go usunąć.";
        }

        /// <summary>
        /// A check-box cell's FormattedValue is a bool, so ToString gives "True" or "False".
        /// Checking Wykluczenia (column 1) clears Wyjątek, and unchecking it sets Wyjątek, and
        /// column 2 works the same way the other way round. After either is validated, the two hold
        /// opposite values. RowIndex above -1 excludes the header row.
        /// </summary>
        private void dGwykluczenia_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dw = (DataGridView)sender;
            if (e.ColumnIndex == 1 && e.RowIndex > -1)
            {
                if (e.FormattedValue.ToString() == "True")
                {
                    dw.Rows[e.RowIndex].Cells[2].Value = false;
                }
                else
                {
                    dw.Rows[e.RowIndex].Cells[2].Value = true;
                }
            }
            else if (e.ColumnIndex == 2 && e.RowIndex > -1)
            {
                if (e.FormattedValue.ToString() == "True")
                {
                    dw.Rows[e.RowIndex].Cells[1].Value = false;
                }
                else
                {
                    dw.Rows[e.RowIndex].Cells[1].Value = true;
                }
            }
        }
    }
}
