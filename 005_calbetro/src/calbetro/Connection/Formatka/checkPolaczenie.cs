/*
 * Checks on a background worker whether the stored database configuration works, and offers a
 * configuration dialog when it does not. Load starts a marquee bar and the worker. DoWork sets
 * Error and Msg, and RunWorkerCompleted then runs on the UI thread, where it either closes the
 * form or shows the message and enables the Konfiguruj button. Callers read Error after the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;

namespace calbetro.Connection.Formatka
{
    public partial class checkPolaczenie : Form
    {
        public bool Polaczenie { get => _Polaczenie; set => _Polaczenie = value; }
        public string Msg { get => _Msg; set => _Msg = value; }
        public bool Error { get => _Error; set => _Error = value; }
        public bool HelpSubiekt { get => _HelpSubiekt; set => _HelpSubiekt = value; }

        private IDbConnectionConfiguration appConfig;
        private ApplicationParameters appParameters;
        private readonly string ConnStr;
        private bool _Polaczenie;
        /// <summary>
        /// Set only after the configuration dialog reports failure. It makes a later successful
        /// re-check show a confirmation message before closing.
        /// </summary>
        private bool pPrzejscie;
        private string _Msg;
        private bool _Error;
        private bool _HelpSubiekt;

        public checkPolaczenie(string ConnStr, IDbConnectionConfiguration appConfig, ApplicationParameters appParameters)
        {
            InitializeComponent();
            this.ConnStr = ConnStr;
            this.appConfig = appConfig;
            this.appParameters = appParameters;
        }

        private void checkPolaczenie_Load(object sender, EventArgs e)
        {
            pBbaza.Style = ProgressBarStyle.Marquee;
            bWCheck.RunWorkerAsync();
        }

        private void butKonf_Click(object sender, EventArgs e)
        {
            dbConfig f = new dbConfig(appConfig, appParameters);
            f.HelpSubiekt = HelpSubiekt;
            f.ShowDialog();
            // If the dialog already reports a correct connection, the form closes without
            // re-checking.
            if (f.IsConnectionCorrect)
            {
                Error = false;
                this.Close();
            }
            else
            {
                pPrzejscie = true;
                // The button stays disabled from here until RunWorkerCompleted, so the worker
                // cannot be started again while busy, which would throw.
                bWCheck.RunWorkerAsync();
                butKonf.Enabled = false;
                lbText.Text = "Sprawdzanie połączenia...";
            }
        }

        private void checkPolaczenie_Resize(object sender, EventArgs e)
        {
            // Any resize snaps the window back to 308×175, so the user cannot resize it.
            this.Size = new System.Drawing.Size(308, 175);
        }

        private void bWCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            string CLocalstr = ConnectionStringHelper.BuildConnectionString(appConfig, appParameters, 10);
            string Msg = string.Empty;
            // A reachable server still counts as an error when DatabaseName is empty.
            if (!ConnectionHelper.CheckConnection(CLocalstr, out Msg) || appConfig.DatabaseName == string.Empty)
            {
                this.Msg = "Niepoprawna konfiguracja połączenia!";
                Error = true;
            }
            else
            {
                Error = false;
                this.Msg = string.Empty;
            }
        }

        private void bWCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            butKonf.Enabled = true;
            pBbaza.Style = ProgressBarStyle.Blocks;
            // Failure keeps the form open with the button enabled, so the user can retry through
            // the configuration dialog.
            if (Error)
            {
                MessageBox.Show(this, $"{Msg}", "ralvaRio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lbText.Text = "Wymagana konfiguracja połączenia!";
            }
            else if (!Error && pPrzejscie)
            {
                MessageBox.Show(this, $"Poprawne połączenie z bazą danych!", "ralvaRio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else if (!Error)
            {
                // A first check that succeeds closes the form silently.
                this.Close();
            }
        }

    }
}
