/*
 * Writes one new note row through the emow2s context from the two text boxes. The dialog closes
 * with DialogResult.OK only after the row is saved; otherwise it stays open.
 */
using System;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// Adds a note to the dictionary of notes (sl_uwagi) that the settings screen offers for its
    /// shops; the screen reloads its notes when this dialog closes.
    /// </summary>
    public partial class AddUwaga : RadForm
    {
        private readonly string connEmoStr;

        public EventLogHelper evLog { get; set; }

        public AddUwaga(string connEmoStr)
        {
            this.connEmoStr = connEmoStr;
            InitializeComponent();
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name stops the save before any database work, but the
            // text may stay empty.
            if (string.IsNullOrWhiteSpace(txtNazwa.Text))
            {
                MessageBox.Show(this, "Podaj nazwę uwagi.", "Uwagi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                using (emow2s context = new emow2s(connEmoStr))
                {
                    // The name is stored trimmed and the text as typed; the boxes' MaxLength holds
                    // them to 50 and 250 characters.
                    context.sl_uwagi.Add(new sl_uwagi { us_Nazwa = txtNazwa.Text.Trim(), us_Tekst = txtTekst.Text });
                    context.SaveChanges();
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the error is logged when evLog is set, and the dialog stays open for
                // another try.
                evLog?.WriteEntry("AddUwaga: " + ex.Message, EventType.Error);
                MessageBox.Show(this, "Błąd: " + ex.Message, "Uwagi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
