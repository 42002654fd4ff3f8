/*
 * Restores a SQL Server database from a chosen backup file, optionally moving its data and log
 * files into another folder. The user picks a .bak file. A target folder can be browsed to or read
 * from the server's default data path. The restore button copies these choices into fields and
 * starts a BackgroundWorker. On the worker thread, one connection switched to master runs a fixed
 * sequence of ALTER DATABASE and RESTORE statements, and each failure is stored in a shared error
 * field instead of being thrown. The completion handler, back on the UI thread, re-enables the
 * buttons and then either reports that error or confirms success and closes the form.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Telerik.WinControls.Themes;

namespace ixraLio.formatki
{
    /// <summary>
    /// Dialog that runs one restore at a time. EmoBaza must be set before a restore starts, and
    /// evLog, if set, receives failures from CommandRestore.
    /// </summary>
    public class ins_restore : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Cleared when a restore starts and set again when it finishes or is refused.
        /// ins_restore_FormClosing cancels closing while it is false.
        /// </summary>
        private bool zamknij = true;
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        /// <summary>
        /// Used by both the restore and the instance-path lookup. The restore switches its own
        /// connection to master.
        /// </summary>
        private readonly string ConnStr;
        public string App { get; set; }
        public string Mssql { get; set; }
        /// <summary>
        /// Name of the database to overwrite. It is used as the bracketed identifier, and in the
        /// relocating restore also as the logical data file name, with the log file expected to be
        /// that name plus _log.
        /// </summary>
        public string EmoBaza { get; set; }

        /// <summary>
        /// Message of the most recent failed SQL step. It is reset before each run and read by the
        /// completion handler, so a later failure overwrites an earlier one.
        /// </summary>
        private string error = string.Empty;
        /// <summary>
        /// Backup file path copied from the text box on the UI thread, so the worker never reads
        /// controls.
        /// </summary>
        private string sciezka = string.Empty;
        /// <summary>
        /// Target folder for the restored files. Empty selects the plain restore, which keeps the
        /// file locations stored in the backup.
        /// </summary>
        public string sciezkaDoBazy = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private GroupBox groupBox1;
        private Button butKopia;
        private Button butWybor;
        private ProgressBar pBbackup;
        private TextBox txtKopiaBazy;
        private Label label1;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker bwRestore;
        private Button butWyborSciezkiDoBazy;
        private TextBox txtFolderBazy;
        private Label label3;
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBox cBGetInstancePath;
        private Label lblRestoreDatabase;
        private Windows8Theme windows8Theme1;
        private Windows11Theme windows11Theme;

        public ins_restore(string connStr)
        {
            InitializeComponent();
            ConnStr = connStr;
        }

        /// <summary>
        /// Sets the bar directly, so it must run on the UI thread with a value inside the bar's
        /// Minimum–Maximum range, which is 0–100 by default; otherwise the setter throws.
        /// </summary>
        public void AddInt(Int32 _procent)
        {
            pBbackup.Value = _procent;
        }

        /// <summary>
        /// Returns the controls to the idle state, the same reset that the refusal branch of
        /// butKopia_Click performs.
        /// </summary>
        public void Message(string _msg)
        {
            MessageBox.Show(this, "Kopia zapasowa została odtworzona.", "Koniec", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            butWybor.Enabled = true;
            butKopia.Enabled = true;
            txtKopiaBazy.Text = string.Empty;
            zamknij = true;
            label2.Visible = false;
        }

        public void MessageErr(string _msg)
        {
            MessageBox.Show(this, "Błąd podczas odtwarzania bazy danych. Opis: " + _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

            butWybor.Enabled = true;
            butKopia.Enabled = true;
            txtKopiaBazy.Text = string.Empty;
            zamknij = true;
            label2.Visible = false;
        }

        /// <summary>
        /// Attaches F1 help from help.chm and tooltips to the input controls.
        /// </summary>
        private void ins_restore_Load(object sender, EventArgs e)
        {
            HelpProvider hlp = new HelpProvider { HelpNamespace = "help.chm" };
            hlp.SetHelpNavigator(this, HelpNavigator.Topic);
            hlp.SetHelpKeyword(this, "Odtworzenie_bazy_danych.htm");

            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(txtKopiaBazy, "Określa lokalizację zapisu kopi bazy danych.");
            toolTip.SetToolTip(butWybor, "Określa lokalizację zapisu kopi bazy danych.");
            toolTip.SetToolTip(txtFolderBazy, "Określa lokalizację odtworzenia pliku kopi bazy danych.");
            toolTip.SetToolTip(butWyborSciezkiDoBazy, "Określa lokalizację odtworzenia pliku kopi bazy danych.");
            toolTip.SetToolTip(cBGetInstancePath, "Umożliwia pobranie ścieżki do odtworzenia bazy danych aplikacji.");
            toolTip.SetToolTip(butKopia, "Umożliwia wykonanie kopia bazy danych programu.");
        }

        /// <summary>
        /// Runs one statement with no time limit, because CommandTimeout 0 disables the timeout and
        /// a restore can take as long as the backup is large. Any exception is stored in error and
        /// swallowed, so CommandRestore goes on to the next statement even after one fails.
        /// </summary>
        private void Wykonaj(string query, SqlConnection pol)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(query, pol))
                {
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
        }

        /// <summary>
        /// Quotes a SQL identifier by wrapping it in brackets and doubling closing brackets, e.g.
        /// a]b becomes [a]]b]. Null yields [].
        /// </summary>
        private static string QuoteName(string value)
        {
            return "[" + (value ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Escapes text for a SQL string literal by doubling single quotes, e.g. O'Brien becomes
        /// O''Brien. It adds no surrounding quotes, so the format strings supply them.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void CommandRestore(string sciezka)
        {
            try
            {
                using (SqlConnection polaczenie = new SqlConnection(ConnStr))
                {
                    polaczenie.Open();

                    if (polaczenie.State == System.Data.ConnectionState.Open)
                    {
                        // Switches to master so this connection does not itself keep the target
                        // database open while RESTORE runs.
                        polaczenie.ChangeDatabase("master");

                        // Ustaw bazę w tryb tylko do odczytu
                        string query = string.Format("ALTER DATABASE {0} SET READ_ONLY WITH ROLLBACK IMMEDIATE ", QuoteName(this.EmoBaza));
                        // WITH ROLLBACK IMMEDIATE rolls back the open transactions of other
                        // sessions, so the change does not wait for them.
                        this.Wykonaj(query, polaczenie);

                        // Default restore: REPLACE overwrites the existing database at the file
                        // locations recorded in the backup.
                        query = string.Format(@"RESTORE DATABASE {1} FROM DISK = '{0}' WITH REPLACE"
                                                                                                    , QuoteLiteral(sciezka)
                                                                                                    , QuoteName(this.EmoBaza));
                        if (sciezkaDoBazy != string.Empty)
                        {
                            // With a target folder, one batch sets SINGLE_USER and restores,
                            // moving the logical files into that folder. For EmoBaza = Emo and
                            // folder D:\Data, Emo goes to D:\Data\Emo.mdf and Emo_log to
                            // D:\Data\Emo_log.LDF. If the backup's logical names differ, this
                            // RESTORE fails and error is set.
                            query = string.Format(@"ALTER DATABASE {1} SET SINGLE_USER WITH ROLLBACK IMMEDIATE RESTORE DATABASE {1} FROM  DISK = N'{0}' WITH  FILE = 1 ,  MOVE N'{3}' TO N'{2}\{3}.mdf', MOVE N'{3}_log' TO N'{2}\{3}_log.LDF',  NOUNLOAD,  REPLACE,  STATS = 5", 
                                                                                                                                                                                                                                                        QuoteLiteral(sciezka)
                                                                                                                                                                                                                                                        , QuoteName(EmoBaza)
                                                                                                                                                                                                                                                        , QuoteLiteral(sciezkaDoBazy)
                                                                                                                                                                                                                                                        , QuoteLiteral(EmoBaza));
                        }

                        this.Wykonaj(query, polaczenie);

                        // Ustaw bazę w tryb wielodostępu
                        query = string.Format("ALTER DATABASE {0} SET MULTI_USER", QuoteName(this.EmoBaza));
                        // Runs even when the restore failed, because Wykonaj does not throw.
                        this.Wykonaj(query, polaczenie);

                        // Ustaw bazę w tryb do zapisu i odczytu
                        query = string.Format("ALTER DATABASE {0} SET READ_WRITE", QuoteName(this.EmoBaza));
                        // Undoes the READ_ONLY set before the restore.
                        this.Wykonaj(query, polaczenie);

                        polaczenie.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when opening the connection or switching to master throws, since each
                // statement's own exceptions are already caught in Wykonaj.
                error = ex.Message;

                if (evLog != null)
                {
                    evLog.WriteEntry(string.Format("Błąd podczas odtwarzania kopii zapasowej. Opis: {0}", ex.Message), EventLogEntryType.Error);
                }
            }
            finally
            {
                zamknij = true;
            }
        }

        /// <summary>
        /// Fills the read-only path box from the dialog and disables this button once a file is
        /// chosen. The completion handler or a refused start enables it again.
        /// </summary>
        private void butWybor_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Kopia zapasowa (*.bak)|*.bak|All Files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtKopiaBazy.Text = openFileDialog1.FileName;

                if (txtKopiaBazy.Text != string.Empty)
                {
                    butWybor.Enabled = false;
                }
            }
        }

        private void butKopia_Click(object sender, EventArgs e)
        {
            // error keeps its value between runs, so it is cleared before a new one.
            error = string.Empty;
            zamknij = false;
            butWybor.Enabled = false;
            butKopia.Enabled = false;
            label2.Visible = true;

            if (txtKopiaBazy.Text != string.Empty)
            {
                sciezka = txtKopiaBazy.Text;

                // A folder that is empty or does not exist falls back to the plain restore instead
                // of failing.
                if (Directory.Exists(txtFolderBazy.Text))
                {
                    this.sciezkaDoBazy = txtFolderBazy.Text;
                }
                else
                {
                    this.sciezkaDoBazy = string.Empty;
                }

                // Marquee style because the worker reports no percentages. The completion handler
                // switches it back to Continuous.
                pBbackup.Style = ProgressBarStyle.Marquee;
                bwRestore.WorkerReportsProgress = true;
                bwRestore.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Plik kopii zapasowej musi być wybrany.", "Brak pliku!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                butWybor.Enabled = true;
                butKopia.Enabled = true;
                zamknij = true;
                label2.Visible = false;
            }
        }

        private void ins_restore_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!zamknij)
            {
                e.Cancel = true;
                MessageBox.Show(this, "Trwa przywracanie bazy danych proszę czekać ...", "Wątek zajęty", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ins_restore_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(411, 251);
        }

        private void bwRestore_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a pool thread and touches only the fields copied in butKopia_Click, plus
            // error.
            CommandRestore(sciezka);
        }

        private void bwRestore_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            butWybor.Enabled = true;
            butKopia.Enabled = true;
            pBbackup.Value = 0;
            pBbackup.Style = ProgressBarStyle.Continuous;

            // e.Error takes priority over the recorded message. On failure the form stays open so
            // the user can try again.
            if (e.Error != null || !string.IsNullOrEmpty(error))
            {
                MessageBox.Show((e.Error != null ? e.Error.Message : error), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            label2.Text = "Kopia odtworzona pomyślnie!";
            MessageBox.Show(this, "Kopia bazy danych odtworzyła się pomyślnie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        /// <summary>
        /// Fills the target folder box from the folder dialog. The box itself starts read-only.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFolderBazy.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void ins_restore_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // Refuses to close while the restore runs, then releases the event log. Nulling evLog
            // makes CommandRestore skip logging if it runs later.
            if (bwRestore.IsBusy)
            {
                MessageBox.Show(this, "Podczas pracy w tle nie można wyłączyć formatki!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            if (evLog != null)
            {
                evLog.Close(); evLog = null;
            }
        }

        private void cBGetInstancePath_CheckedChanged(object sender, EventArgs e)
        {
            // Checking asks the server for its default data folder and locks the box with that
            // path. Unchecking clears the box and makes it editable.
            CheckBox cB = (CheckBox)sender;

            if (cB.Checked)
            {
                using (SqlConnection cn = new SqlConnection(ConnStr))
                {
                    cn.Open();

                    if (cn.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            comm.CommandType = System.Data.CommandType.Text;
                            comm.Connection = cn;
                            comm.CommandText = "Select SERVERPROPERTY('InstanceDefaultDataPath')";
                            String instancePath = (String)comm.ExecuteScalar();
                            txtFolderBazy.Text = instancePath;
                            txtFolderBazy.ReadOnly = true;
                        }

                        cn.Close();
                    }
                }
            }

            else
            {
                txtFolderBazy.ReadOnly = false;
                txtFolderBazy.Text = string.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the worker's DoWork and RunWorkerCompleted, the form's
        /// Load and ins_restore_FormClosing_1 events, and the button and checkbox handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ins_restore));
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.lblRestoreDatabase = new Label();
            this.cBGetInstancePath = new CheckBox();
            this.butWyborSciezkiDoBazy = new Button();
            this.txtFolderBazy = new TextBox();
            this.label3 = new Label();
            this.butKopia = new Button();
            this.butWybor = new Button();
            this.pBbackup = new ProgressBar();
            this.txtKopiaBazy = new TextBox();
            this.label1 = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.bwRestore = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.windows11Theme = new Windows11Theme();
            this.windows8Theme1 = new Windows8Theme();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 237);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(252, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Trwa przywracanie bazy danych proszę czekać ...";
            this.label2.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblRestoreDatabase);
            this.groupBox1.Controls.Add(this.cBGetInstancePath);
            this.groupBox1.Controls.Add(this.butWyborSciezkiDoBazy);
            this.groupBox1.Controls.Add(this.txtFolderBazy);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.butKopia);
            this.groupBox1.Controls.Add(this.butWybor);
            this.groupBox1.Controls.Add(this.pBbackup);
            this.groupBox1.Controls.Add(this.txtKopiaBazy);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(21, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 311);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór pliku";
            // 
            // lblRestoreDatabase
            // 
            this.lblRestoreDatabase.AutoSize = true;
            this.lblRestoreDatabase.Location = new System.Drawing.Point(73, 159);
            this.lblRestoreDatabase.Name = "lblRestoreDatabase";
            this.lblRestoreDatabase.Size = new System.Drawing.Size(435, 39);
            this.lblRestoreDatabase.TabIndex = 10;
            this.lblRestoreDatabase.Text = resources.GetString("lblRestoreDatabase.Text");
            // 
            // cBGetInstancePath
            // 
            this.cBGetInstancePath.AutoSize = true;
            this.cBGetInstancePath.Location = new System.Drawing.Point(76, 125);
            this.cBGetInstancePath.Name = "cBGetInstancePath";
            this.cBGetInstancePath.Size = new System.Drawing.Size(290, 17);
            this.cBGetInstancePath.TabIndex = 9;
            this.cBGetInstancePath.Text = "Pobierz ścieżkę odtworzenia lokalizacji bazy danych";
            this.cBGetInstancePath.UseVisualStyleBackColor = true;
            this.cBGetInstancePath.CheckedChanged += new EventHandler(this.cBGetInstancePath_CheckedChanged);
            // 
            // butWyborSciezkiDoBazy
            // 
            this.butWyborSciezkiDoBazy.AccessibleDescription = resources.GetString("butWyborSciezkiDoBazy.AccessibleDescription");
            this.butWyborSciezkiDoBazy.Location = new System.Drawing.Point(446, 96);
            this.butWyborSciezkiDoBazy.Name = "butWyborSciezkiDoBazy";
            this.butWyborSciezkiDoBazy.Size = new System.Drawing.Size(70, 23);
            this.butWyborSciezkiDoBazy.TabIndex = 6;
            this.butWyborSciezkiDoBazy.Text = "Wybór";
            this.butWyborSciezkiDoBazy.UseVisualStyleBackColor = true;
            this.butWyborSciezkiDoBazy.Click += new EventHandler(this.button1_Click);
            // 
            // txtFolderBazy
            // 
            this.txtFolderBazy.Location = new System.Drawing.Point(45, 99);
            this.txtFolderBazy.Name = "txtFolderBazy";
            this.txtFolderBazy.ReadOnly = true;
            this.txtFolderBazy.Size = new System.Drawing.Size(395, 20);
            this.txtFolderBazy.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(237, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Wskaż nową lokalizację bazy (nie wymagane)";
            // 
            // butKopia
            // 
            this.butKopia.AccessibleDescription = resources.GetString("butKopia.AccessibleDescription");
            this.butKopia.Location = new System.Drawing.Point(183, 211);
            this.butKopia.Name = "butKopia";
            this.butKopia.Size = new System.Drawing.Size(151, 23);
            this.butKopia.TabIndex = 4;
            this.butKopia.Text = "Odtwarzanie";
            this.butKopia.UseVisualStyleBackColor = true;
            this.butKopia.Click += new EventHandler(this.butKopia_Click);
            // 
            // butWybor
            // 
            this.butWybor.AccessibleDescription = resources.GetString("butWybor.AccessibleDescription");
            this.butWybor.Location = new System.Drawing.Point(446, 46);
            this.butWybor.Name = "butWybor";
            this.butWybor.Size = new System.Drawing.Size(70, 23);
            this.butWybor.TabIndex = 0;
            this.butWybor.Text = "Wybór";
            this.butWybor.UseVisualStyleBackColor = true;
            this.butWybor.Click += new EventHandler(this.butWybor_Click);
            // 
            // pBbackup
            // 
            this.pBbackup.Location = new System.Drawing.Point(44, 262);
            this.pBbackup.Name = "pBbackup";
            this.pBbackup.Size = new System.Drawing.Size(396, 23);
            this.pBbackup.TabIndex = 2;
            // 
            // txtKopiaBazy
            // 
            this.txtKopiaBazy.Location = new System.Drawing.Point(45, 49);
            this.txtKopiaBazy.Name = "txtKopiaBazy";
            this.txtKopiaBazy.ReadOnly = true;
            this.txtKopiaBazy.Size = new System.Drawing.Size(395, 20);
            this.txtKopiaBazy.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Plik z kopią bazy";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bwRestore
            // 
            this.bwRestore.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRestore_DoWork);
            this.bwRestore.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRestore_RunWorkerCompleted);
            // 
            // ins_restore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(564, 336);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ins_restore";
            this.Text = "Odtwarzanie bazy danych";
            this.ThemeName = "Windows8";
            this.FormClosing += new FormClosingEventHandler(this.ins_restore_FormClosing_1);
            this.Load += new EventHandler(this.ins_restore_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
