/*
 * Lets the user browse the directory tree of an FTP, SFTP or FTPS server and pick a folder. On
 * load a background worker runs Polacz, which builds a detached root TreeNode and fills it from
 * "/". Completion then runs on the UI thread, attaches that node to the tree view and reports
 * success or the error. Clicking a folder fetches its subfolders on demand and records its path.
 * The buttons close the form with either Sciezka or CzyTworzycKatalogWebserwis set for the caller
 * to read.
 */
using ixraLio.objekty;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    public partial class ftp_katalog : RadForm
    {
        /// <summary>
        /// Built off the UI thread and added to tVftp only in bWload_RunWorkerCompleted, so no
        /// control touches it while the worker fills it.
        /// </summary>
        TreeNode kat;
        bool polaczono;
        bralaVik.Rejestry.Helpers.FTP uFTP;

        public string Sciezka { get; set; }

        public bool Pokaz { get; set; }

        public string SciezkaWebserwisu { get; set; } = string.Empty;

        public bool StworzKatalogWebserwis { get; set; }

        public bool CzyTworzycKatalogWebserwis { get; set; }

        public ftp_katalog(bralaVik.Rejestry.Helpers.FTP uFtp)
        {
            this.InitializeComponent();
            this.uFTP = uFtp;
        }

        private void ftp_katalog_Load(object sender, EventArgs e)
        {
            // Load reads StworzKatalogWebserwis and Pokaz, so callers must set them before showing
            // the form; the reset means only butStworzKatalogWebserwis_Click can report true.
            this.butStworzKatalogWebserwis.Visible = this.StworzKatalogWebserwis;
            this.butStworzKatalogWebserwis.Enabled = this.StworzKatalogWebserwis;
            this.CzyTworzycKatalogWebserwis = false;

            this.butZwrot.Enabled = this.Pokaz;
            tSSLabel.Text = "Trwa nawiązywanie połączenia FTP. Proszę czekać ...";
            this.tSPBar.Style = ProgressBarStyle.Marquee;
            bWload.RunWorkerAsync();
        }

        /// <summary>
        /// Written by Polacz on the worker thread and read only after completion, together with
        /// polaczono.
        /// </summary>
        string errMsg = string.Empty;

        private void Polacz()
        {
            // Two attempts with a 2 s pause between them; the first success returns, and after two
            // failures kat is the warning node and errMsg holds the second attempt's error.
            for (int i = 0; i < 2; i++)
            {
                var r = uFTP;

                if (i > 0)
                {
                    System.Threading.Thread.Sleep(2000);
                }

                ftpconnect fconn = new ftpconnect();

                fconn.Host = r.Host;
                fconn.Password = r.Pwd;
                fconn.User = r.User;
                fconn.UsePasive = r.Pasive;
                fconn.Port = r.Port;

                switch (r.Type)
                {
                    case "SFTP":

                        fconn.UseSFTP = true;
                        fconn.UseSSL = false;
                        break;
                    case "FTPS":

                        fconn.UseSFTP = false;
                        fconn.UseSSL = true;
                        break;
                    default:

                        fconn.UseSFTP = false;
                        fconn.UseSSL = false;
                        break;
                }

                if (fconn.Error == string.Empty)
                {
                    kat = new TreeNode("Serwer FTP");
                    kat.Tag = "0";
                    // Image index 1 marks the root; the click handler treats indexes 1 and 2 as
                    // selectable folders.
                    kat.ImageIndex = 1;
                    fconn.Nodes("/", kat);

                    if (fconn.Error == string.Empty)
                    {
                        kat.ExpandAll();

                        errMsg = "Nawiązano połączenie z FTP.";
                        polaczono = true;
                        return;
                    }


                }

                kat = new TreeNode("Serwer FTP [brak połączenia]");
                kat.Tag = "0";
                kat.ImageIndex = 5;
                errMsg = fconn.Error;
                polaczono = false;
            }
        }

        private void tVftp_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Index 2 marks a folder; children are fetched only when none are loaded, so a folder
            // found empty is queried again on every click.
            if (e.Node.Nodes.Count == 0 && e.Node.ImageIndex == 2)
            {
                ftpconnect tcp = new ftpconnect();

                var r = this.uFTP;

                tcp.Host = r.Host;
                tcp.Password = r.Pwd;
                tcp.User = r.User;
                tcp.UsePasive = r.Pasive;
                tcp.Port = r.Port;

                switch (r.Type)
                {
                    case "SFTP":

                        tcp.UseSFTP = true;
                        tcp.UseSSL = false;
                        break;
                    case "FTPS":

                        tcp.UseSFTP = false;
                        tcp.UseSSL = true;
                        break;
                    default:

                        tcp.UseSFTP = false;
                        tcp.UseSSL = false;
                        break;
                }

                // Turns the tree path into a server path, e.g. "Serwer FTP\www\img" becomes
                // "/www/img"; the root alone becomes "".
                tcp.Nodes(e.Node.FullPath.Replace("Serwer FTP", "").Replace("\\", "/"), e.Node);
            }

            if (e.Node.ImageIndex == 2 || e.Node.ImageIndex == 1)
            {
                lbSciezka.Text = e.Node.FullPath;

                if (this.StworzKatalogWebserwis)
                {
                    var foldervar = e.Node.FullPath.Replace("Serwer FTP", "").Replace("\\", "/");
                    // The root's empty path is stored as "/".
                    this.SciezkaWebserwisu = string.IsNullOrEmpty(foldervar) ? "/" : foldervar;
                }
            }
        }

        private void butZwrot_Click(object sender, EventArgs e)
        {
            // If no node was clicked the label still reads "Serwer FTP", so Sciezka becomes "".
            this.Sciezka = lbSciezka.Text.Replace("Serwer FTP", "").Replace("\\", "/");
            this.Close();
        }

        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Polacz();
        }

        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (polaczono)
            {
                this.tSSLabel.Text = errMsg;
            }
            else
            {
                // The failure node is still added to the tree below, showing the warning icon.
                MessageBox.Show(this, "Opis:" + Environment.NewLine + errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tSSLabel.Text = "Brak połączenia z FTP";
                this.tVftp.SelectedImageIndex = 5;
            }

            this.tSPBar.Style = ProgressBarStyle.Blocks;
            this.tSPBar.Value = 100;
            // Polacz assigns kat on every attempt, so a node exists here whether or not the
            // connection succeeded.
            this.tVftp.Nodes.Add(kat);
        }

        private void butStworzKatalogWebserwis_Click(object sender, EventArgs e)
        {
            // Closes without setting Sciezka; the caller reads this flag together with
            // SciezkaWebserwisu.
            this.CzyTworzycKatalogWebserwis = true;
            this.Close();
        }
    }
}
