/*
 * Backs up one SQL Server database to a .bak file. Load proposes a path, butWybor_Click can
 * replace it through a save dialog, and butKopia_Click copies the path into sciezka and starts
 * bwBackUp. On the worker thread CommandBuckup runs a single BACKUP DATABASE statement for EmoBaza
 * over ConnStr and catches every failure into the shared error field instead of throwing.
 * bwBackUp_RunWorkerCompleted then runs on the UI thread, re-enables the buttons, resets the bar
 * and reports either error or success.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;

namespace ixraLio.formatki
{

    public partial class ins_backup : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Cleared when a backup starts and set back to true by CommandBuckup's finally block, by
        /// the missing-file branch, and by Message and MessageErr.
        /// </summary>
        private bool zamknij = true;
        private readonly string ConnStr;
        private string sciezka = string.Empty;
        public EventLogHelper evLog { get; set; }
        public string App { get; set; }
        public string EmoBaza { get; set; }
        /// <summary>
        /// Written on the worker thread by CommandBuckup and read on the UI thread in
        /// bwBackUp_RunWorkerCompleted; butKopia_Click empties it first so an earlier failure is
        /// not reported again.
        /// </summary>
        private string error = string.Empty;

        public ins_backup(string connStr)
        {
            InitializeComponent();
            ConnStr = connStr;
        }

        /// <summary>
        /// The path changes only when the dialog returns OK; after a non-empty choice the Wybór
        /// button stays disabled until a run ends or the missing-file branch re-enables it.
        /// </summary>
        private void butWybor_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Kopia zapasowa (*.bak)|*.bak|All Files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = saveFileDialog1.FileName;
                if (textBox1.Text != String.Empty)
                {
                    butWybor.Enabled = false;
                }
            }
        }

        public void AddInt(int _procent)
        {
            pBbackup.Value = _procent;
        }

        public void Message(string _msg)
        {
            MessageBox.Show(this, "Kopia zapasowa została wykonana.", "Koniec", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            butWybor.Enabled = true;
            butKopia.Enabled = true;
            textBox1.Text = String.Empty;
            zamknij = true;
            label2.Visible = false;
        }

        public void MessageErr(string _msg)
        {
            MessageBox.Show(this, "Błąd podczas tworzenia kopii bazy danych. Opis: " + _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            butWybor.Enabled = true;
            butKopia.Enabled = true;
            textBox1.Text = String.Empty;
            zamknij = true;
            label2.Visible = false;
        }

        private void CommandBuckup(string sciezka)
        {
            try
            {
                using (SqlConnection pol = new SqlConnection(ConnStr))
                {
                    pol.Open();
                    if (pol.State == System.Data.ConnectionState.Open)
                    {
                        // BACKUP DATABASE accepts variables for both the database name and the
                        // disk path, so neither value is pasted into the SQL text; a null EmoBaza
                        // or path is sent as DBNull.
                        using (var myCommand =
                            new SqlCommand("BACKUP DATABASE @baza TO DISK = @sciezka",
                                pol))
                        {
                            myCommand.Parameters.AddWithValue("@baza", (object)EmoBaza ?? DBNull.Value);
                            myCommand.Parameters.AddWithValue("@sciezka", (object)sciezka ?? DBNull.Value);
                            // Zero removes the client-side timeout, so a large backup is not
                            // aborted by the command.
                            myCommand.CommandTimeout = 0;
                            myCommand.ExecuteNonQuery();
                        }

                        pol.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions stop here and never reach the worker's e.Error; the message returns
                // to the UI through error and is also logged when evLog is set.
                error = ex.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry($"Błąd podczas tworzenia kopii zapasowej. Opis: {ex.Message}",
                        EventLogEntryType.Error);
                }
            }
            finally
            {
                zamknij = true;
            }
        }

        private void butKopia_Click(object sender, EventArgs e)
        {
            error = string.Empty;
            // Disabling both buttons first keeps a second click from calling RunWorkerAsync while
            // bwBackUp is busy, which would throw InvalidOperationException.
            butWybor.Enabled = false;
            butKopia.Enabled = false;
            zamknij = false;
            label2.Visible = true;
            if (textBox1.Text != String.Empty)
            {
                sciezka = textBox1.Text;
                // Marquee because no percentages are reported; RunWorkerCompleted switches the bar
                // back to Continuous.
                pBbackup.Style = ProgressBarStyle.Marquee;
                bwBackUp.WorkerReportsProgress = true;
                bwBackUp.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Plik kopii zapasowej musi być wybrany.", "Brak pliku!", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                butWybor.Enabled = true;
                butKopia.Enabled = true;
                zamknij = true;
                label2.Visible = false;
            }
        }
        
        /// <summary>
        /// F1 help opens the given topic in help.chm. The default path depends on App: "s2s" gives
        /// "C:\Users\Public\Documents\Kopia bazy danych S2S - " followed by the yyyy-MM-dd date and
        /// ".bak"; an unlisted or null App gives "DB" joined straight to the date.
        /// </summary>
        private void ins_backup_Load(object sender, EventArgs e)
        {
            HelpProvider help = new HelpProvider();
            help.HelpNamespace = "help.chm";
            help.SetHelpNavigator(this, HelpNavigator.Topic);
            help.SetHelpKeyword(this, "Kopia_bazy_danych.htm");
            var date = DateTime.Now.ToString("yyyy-MM-dd");
            String ap = "DB";

            switch (App)
            {
                case "s2s": ap = "S2S - ";
                    break;
                case "Action2osCommerce": ap = "ELRALIN - ";
                    break;
                case "Action2sGT": ap = "A2sGT - ";
                    break;
                case "Wapro2sklep": ap = "W2S - ";
                    break;
                default: ap = "DB";
                    break;
            }
            textBox1.Text = $"C:\\Users\\Public\\Documents\\Kopia bazy danych {ap}{date}.bak";
        }

        private void ins_backup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!zamknij)
            {
                e.Cancel = true;
                MessageBox.Show(this, "Trwa tworzenie kopii bazy danych proszę czekać ...", "Wątek zajęty", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ins_backup_Resize(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(411, 251);
        }

        private void bwBackUp_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CommandBuckup(sciezka);
        }

        private void bwBackUp_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            AddInt(e.ProgressPercentage);
        }

        /// <summary>
        /// Failures caught inside CommandBuckup are visible only through error, not e.Error;
        /// success is signalled only by the new label text.
        /// </summary>
        private void bwBackUp_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            butWybor.Enabled = true;
            butKopia.Enabled = true;
            pBbackup.Value = 0;
            pBbackup.Style = ProgressBarStyle.Continuous;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            label2.Text = "Kopia wykonana pomyślnie!";
        }

        /// <summary>
        /// Closing is cancelled while bwBackUp is busy; otherwise the helper set through evLog is
        /// closed and the reference cleared.
        /// </summary>
        private void ins_backup_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            if (bwBackUp.IsBusy)
            {
                MessageBox.Show(this, "Podczas pracy w tle nie można wyłączyć formatki!", "Informacja",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            if (evLog != null)
            {
                evLog.Close();
                evLog = null;
            }
        }
    }
}
