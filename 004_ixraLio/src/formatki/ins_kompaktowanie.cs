/*
 * Compacts the SQL Server database named by EmoBaza, optionally after backing it up. Load builds
 * the backup path, asks about a backup and starts bWLoad. bWLoad_DoWork then runs a fixed sequence
 * on one connection: an optional BackupDatabase on its own connection, SET READ_WRITE and
 * MULTI_USER, truncation of the database's dbo.EventLog table, an index rebuild for every table,
 * and DBCC SHRINKDATABASE. Each statement goes through Wykonaj, which stores a failure in error
 * and lets the next step run, while ReportProgress drives the bar and status label.
 * bWLoad_RunWorkerCompleted shows success or the stored error and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;

namespace ixraLio.formatki
{
    public partial class ins_kompaktowanie : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// When true, DoWork does nothing and RunWorkerCompleted shows no message, so the worker
        /// only leads to the form closing.
        /// </summary>
        private bool bezAktualizacji;
        private readonly string ConnStr;
        private string sciezka = string.Empty;
        /// <summary>
        /// Starts true and is set false by Load only when the user accepts the backup, which makes
        /// DoWork call BackupDatabase first.
        /// </summary>
        private bool bezKopiBazyDanych = true;
        /// <summary>
        /// Shared by the worker steps and RunWorkerCompleted and never reset during a run, so any
        /// failing step leaves its message here and a later failure overwrites an earlier one.
        /// </summary>
        private string error = string.Empty;
        public EventLogHelper evLog { get; set; }
        public string App { get; set; }
        public string EmoBaza { get; set; }

        public ins_kompaktowanie(string connStr)
        {
            InitializeComponent();
            ConnStr = connStr;
        }

        /// <summary>
        /// Runs one statement with no timeout, then pauses three seconds on the worker thread. On
        /// failure it skips the pause and only records the message, so the caller always continues
        /// with the next step.
        /// </summary>
        private void Wykonaj(string query, SqlConnection pol)
        {
            try
            {
                using (var myCommand = new SqlCommand(query, pol))
                {
                    myCommand.CommandTimeout = 0;
                    myCommand.ExecuteNonQuery();
                }

                Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
        }

        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!bezAktualizacji)
            {
                try
                {
                    using (SqlConnection pol = new SqlConnection(ConnStr))
                    {
                        pol.Open();
                        if (pol.State == System.Data.ConnectionState.Open)
                        {
                            if (!bezKopiBazyDanych)
                            {
                                BackupDatabase(sciezka);
                            }

                            // The name goes inside brackets with each ] doubled, e.g. "a]b"
                            // becomes [a]]b]; a null EmoBaza yields [] in these two statements.
                            bWLoad.ReportProgress(35, "Przygotowanie do kompaktowania...");
                            //ustawienie read_write
                            string query = string.Format($"ALTER DATABASE [{EmoBaza?.Replace("]", "]]")}] SET READ_WRITE");
                            Wykonaj(query, pol);
                            //ustawienie multi_user
                            query = string.Format($"ALTER DATABASE [{EmoBaza?.Replace("]", "]]")}] SET MULTI_USER");
                            Wykonaj(query, pol);

                            // This statement calls Trim on EmoBaza, so a null name throws here and
                            // the outer catch ends the run.
                            bWLoad.ReportProgress(45, "Kasowanie błędów...");
                            //kasowanie log_errors
                            query = string.Format($"Truncate table [{EmoBaza.Trim().Replace("]", "]]")}].[dbo].[EventLog]");
                            Wykonaj(query, pol);

                            // The index script reads sys.tables of the current database, so the
                            // connection switches to EmoBaza for it and back to master afterwards.
                            pol.ChangeDatabase(EmoBaza);
                            bWLoad.ReportProgress(65, "Odbudowa indeksów...");
                            //odbudowa indeksów
                            query = "DECLARE @TableName VARCHAR(255) " + Environment.NewLine +
                                    "DECLARE @sql NVARCHAR(500) " + Environment.NewLine +
                                    "DECLARE @fillfactor INT " + Environment.NewLine + "SET @fillfactor = 80 " +
                                    Environment.NewLine +
                                    "DECLARE TableCursor CURSOR FOR " +
                                    " SELECT OBJECT_SCHEMA_NAME([object_id])+'.['+name+']' AS TableName" +
                                    " FROM sys.tables " + Environment.NewLine + "OPEN TableCursor " +
                                    Environment.NewLine + "FETCH NEXT FROM TableCursor INTO @TableName" +
                                    Environment.NewLine + "   WHILE @@FETCH_STATUS = 0 " + Environment.NewLine +
                                    "       BEGIN" + Environment.NewLine +
                                    "           SET @sql = 'ALTER INDEX ALL ON ' + @TableName + ' REBUILD WITH (FILLFACTOR = ' + CONVERT(VARCHAR(3),@fillfactor) + ')'" +
                                    Environment.NewLine +
                                    "           EXEC (@sql) " + Environment.NewLine +
                                    "           FETCH NEXT FROM TableCursor INTO @TableName " +
                                    Environment.NewLine +
                                    "       END " + Environment.NewLine + "CLOSE TableCursor " + Environment.NewLine +
                                    "DEALLOCATE TableCursor";
                            // For each table the cursor builds ALTER INDEX ALL ON schema.[name]
                            // REBUILD WITH (FILLFACTOR = 80) and runs it as dynamic SQL, one table
                            // at a time.
                            Wykonaj(query, pol);

                            pol.ChangeDatabase("master");
                            // Inside the N'...' literal each single quote is doubled, e.g. x'y
                            // becomes N'x''y'.
                            bWLoad.ReportProgress(80, "Kompaktowanie bazy danych...");
                            //kompaktowanie
                            query = string.Format($"DBCC SHRINKDATABASE(N'{EmoBaza.Replace("'", "''")}')");

                            // The bar reaches 100 with the finished text before the shrink starts,
                            // so it is already full while DBCC SHRINKDATABASE runs.
                            bWLoad.ReportProgress(100, "Operacja zakończona pomyślnie.");
                            Wykonaj(query, pol);

                            pol.Close();
                        }
                        else
                        {
                            error = "Brak połączenia z bazą.";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors outside Wykonaj, such as failing to open the connection or change
                    // database, skip all remaining steps; they are logged when evLog is set.
                    error = ex.Message;
                    if (evLog != null)
                    {
                        evLog.WriteEntry($"Błąd podczas kompaktowania. Opis: {ex.Message}", EventLogEntryType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// IsBusy is already false when this runs, so the final Close passes the FormClosing check.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!bezAktualizacji)
            {
                if (error == string.Empty)
                {
                    MessageBox.Show(this, "Kompaktowanie zakończyło się powodzeniem.", "Komunikat",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, $"Wystąpił błąd: {error}", "Błąd", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }

            Close();
        }

        /// <summary>
        /// Every ReportProgress call in DoWork and BackupDatabase passes a string as user state,
        /// shown in lbCzynnosc beside the 0 to 100 bar value.
        /// </summary>
        private void bWLoad_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pBbackup.Value1 = e.ProgressPercentage;
            lbCzynnosc.Text = e.UserState.ToString();
        }

        /// <summary>
        /// The path must exist before RunWorkerAsync, because DoWork hands sciezka to
        /// BackupDatabase; the question is asked on every load.
        /// </summary>
        private void ins_kompaktowanie_Load(object sender, EventArgs e)
        {
            pBbackup.Minimum = 0;
            pBbackup.Maximum = 100;
            pBbackup.Value1 = 0;
            GetDatabseBackupTempFileName();
            if (MessageBox.Show(this, "Przed kompaktowaniem zalecane jest wykonanie kopii zapasowej. Czy chcesz wykonać kopie bazy danych przed kompaktowaniem?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bezKopiBazyDanych = false;
                bWLoad.RunWorkerAsync();
            }
            else
            {
                bezKopiBazyDanych = true;
                // Set before the worker starts, so DoWork always skips the compaction and the
                // worker only closes the form.
                bezAktualizacji = true;
                bWLoad.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Closing is cancelled while bWLoad is busy; otherwise the helper set through evLog is
        /// closed and the reference cleared.
        /// </summary>
        private void ins_kompaktowanie_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bWLoad.IsBusy)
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

        /// <summary>
        /// Called from DoWork on the worker thread, and its ReportProgress calls rely on
        /// WorkerReportsProgress being set on bWLoad. It opens a second connection of its own,
        /// reports 5, 15 and 25 percent, and pauses about eight seconds in all. A failure is only
        /// stored in error and logged, so the compaction in DoWork still goes on.
        /// </summary>
        public void BackupDatabase(string sciezka)
        {
            try
            {
                bWLoad.ReportProgress(5, "Rozpoczęto wykonywanie kopii zapasowej...");
                Thread.Sleep(3000);
                
                using (SqlConnection pol = new SqlConnection(ConnStr))
                {
                    bWLoad.ReportProgress(15, "Łączenie z bazą danych...");
                    Thread.Sleep(2000);
                    pol.Open();
                    if (pol.State == System.Data.ConnectionState.Open)
                    {
                        using (var myCommand =
                               new SqlCommand("BACKUP DATABASE @baza TO DISK = @sciezka", pol))
                        {
                            myCommand.Parameters.AddWithValue("@baza", (object)EmoBaza ?? DBNull.Value);
                            myCommand.Parameters.AddWithValue("@sciezka", (object)sciezka ?? DBNull.Value);
                            myCommand.CommandTimeout = 0;
                            myCommand.ExecuteNonQuery();
                        }

                        bWLoad.ReportProgress(25, "Kopia zapasowa wykonana pomyślnie do folderu publicznego.");
                        Thread.Sleep(3000);

                        pol.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry($"Błąd podczas tworzenia kopii zapasowej. Opis: {ex.Message}",
                        EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// For App "Action2sGT" the file is "Kopia bazy danych A2sGT - " plus the yyyy-MM-dd date
        /// and ".bak" in the public documents folder; an unlisted or null App gives "DB" joined
        /// straight to the date.
        /// </summary>
        private void GetDatabseBackupTempFileName()
        {
            var date = DateTime.Now.ToString("yyyy-MM-dd");
            String ap = "DB";

            switch (App)
            {
                case "s2s":
                    ap = "S2S - ";
                    break;
                case "Action2osCommerce":
                    ap = "ELRALIN - ";
                    break;
                case "Action2sGT":
                    ap = "A2sGT - ";
                    break;
                case "Wapro2sklep":
                    ap = "W2S - ";
                    break;
                default:
                    ap = "DB";
                    break;
            }

            sciezka = $"C:\\Users\\Public\\Documents\\Kopia bazy danych {ap}{date}.bak";
        }
    }
}
