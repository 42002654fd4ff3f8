/*
 * Builds an auction description in the background and shows it as HTML in a browser control. The
 * caller sets the properties before showing the form: settings id, FTP details and folder, the
 * selected grid row, the helpers, company, warehouse and application name. Load starts bwLoad,
 * whose DoWork opens a SQL connection, switches it to EmoBaza and hands the row, settings and
 * connection, with ErpBaza, to a_aukcje_nowe.MakeOpis. The worker leaves its result in Opis and
 * any failure text in ErrMsg. RunWorkerCompleted reads these two fields to fill the page and stop
 * the progress marquee.
 */
namespace allegro_api.Formatki.Allegro
{
    using allegro_api.Extensions;
    using allegro_api.obiekty;
    using bralaVik.Rejestry.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class a_ShowOpis : Form
    {
        /// <summary>
        /// DoWork reads IdUstawienia, PathFTP, drv, uFTP, uAllegro, uProdukty, FirmaId, MagazynId
        /// and AppName, so these must be set before Load fires.
        /// </summary>
        private int uIdUstawienia;
        private int uImgSize;
        private string uApplicationStartupPath;
        private string uPathFTP;
        private string uPathHTTP;
        private bool utylkoWybraneZdjecia;
        private bool ubezGaleriiAllegro;
        private bool uAllegroZdjecia;
        private DataGridViewRow udrv;
        private FTP uuFTP;
        private bralaVik.Rejestry.Helpers.Allegro uuAllegro;
        private Produkty uuProdukty;
        /// <summary>
        /// Holds the generated HTML once the worker has finished. It is written on the worker
        /// thread and read by the completion handler.
        /// </summary>
        public string Opis;
        private string uFirmaId;
        private string uMagazynId;
        private string uAppName;
        /// <summary>
        /// An empty value means success. Any other value is an error message shown in place of the
        /// description.
        /// </summary>
        private string ErrMsg;
        /// <summary>
        /// These are fixed at construction: the server connection string and the two database names
        /// used by the worker.
        /// </summary>
        private readonly string ConnStr;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private IContainer components;
        private StatusStrip statusStrip1;
        private BackgroundWorker bwLoad;
        private ToolStripProgressBar tSPBar;
        private ToolStripStatusLabel tSSLabel;
        private WebBrowser webOpis;

        public int IdUstawienia
        {
            get
            {
                return uIdUstawienia;
            }
            set
            {
                uIdUstawienia = value;
            }
        }

        public int ImgSize
        {
            get
            {
                return uImgSize;
            }
            set
            {
                uImgSize = value;
            }
        }

        public string ApplicationStartupPath
        {
            get
            {
                return uApplicationStartupPath;
            }
            set
            {
                uApplicationStartupPath = value;
            }
        }

        public string PathFTP
        {
            get
            {
                return uPathFTP;
            }
            set
            {
                uPathFTP = value;
            }
        }

        public string PathHTTP
        {
            get
            {
                return uPathHTTP;
            }
            set
            {
                uPathHTTP = value;
            }
        }

        public bool tylkoWybraneZdjecia
        {
            get
            {
                return utylkoWybraneZdjecia;
            }
            set
            {
                utylkoWybraneZdjecia = value;
            }
        }

        public bool bezGaleriiAllegro
        {
            get
            {
                return ubezGaleriiAllegro;
            }
            set
            {
                ubezGaleriiAllegro = value;
            }
        }

        public bool AllegroZdjecia
        {
            get
            {
                return uAllegroZdjecia;
            }
            set
            {
                uAllegroZdjecia = value;
            }
        }

        public DataGridViewRow drv
        {
            get
            {
                return udrv;
            }
            set
            {
                udrv = value;
            }
        }

        public FTP uFTP
        {
            get
            {
                return uuFTP;
            }
            set
            {
                uuFTP = value;
            }
        }

        public bralaVik.Rejestry.Helpers.Allegro uAllegro
        {
            get
            {
                return uuAllegro;
            }
            set
            {
                uuAllegro = value;
            }
        }

        public Produkty uProdukty
        {
            get
            {
                return uuProdukty;
            }
            set
            {
                uuProdukty = value;
            }
        }

        public string FirmaId
        {
            get
            {
                return uFirmaId;
            }
            set
            {
                uFirmaId = value;
            }
        }

        public string MagazynId
        {
            get
            {
                return uMagazynId;
            }
            set
            {
                uMagazynId = value;
            }
        }

        public string AppName
        {
            get
            {
                return uAppName;
            }
            set
            {
                uAppName = value;
            }
        }

        public a_ShowOpis(string connStr, string emoBaza, string erpBaza)
        {
            // Both start empty, so the completion handler sees no error and a blank description
            // until the worker sets them.
            Opis = string.Empty;
            ErrMsg = string.Empty;
            InitializeComponent();
            ConnStr = connStr;
            EmoBaza = emoBaza;
            ErpBaza = erpBaza;
        }

        private void a_ShowOpis_Load(object sender, EventArgs e)
        {
            // The work runs off the UI thread. The marquee only signals activity, because the
            // worker reports no progress.
            bwLoad.RunWorkerAsync();
            tSPBar.Style = ProgressBarStyle.Marquee;
        }

        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared at the start of each run so an earlier error is not shown for this one.
            ErrMsg = string.Empty;
            ixraLio.objekty.ftpconnect ftpcon = null;
            try
            {
                using (SqlConnection pol = new SqlConnection(ConnStr))
                {
                    pol.Open();
                    if (pol.State == ConnectionState.Open)
                    {
                        // The connection points at EmoBaza while MakeOpis runs. ErpBaza is handed
                        // over as a separate argument.
                        pol.ChangeDatabase(EmoBaza);
                        ftpcon = new ixraLio.objekty.ftpconnect();
                        ftpcon.Host = uFTP.Host;
                        ftpcon.Password = uFTP.Pwd;
                        ftpcon.User = uFTP.User;
                        ftpcon.Katalog_img = PathFTP;
                        ftpcon.UsePasive = uFTP.Pasive;
                        // The type string picks the protocol. "sftp" sets SFTP and "ssl" sets SSL.
                        // Any other value, null included, leaves both flags false.
                        switch (uFTP.Type)
                        {
                            case "sftp":
                                ftpcon.UseSFTP = true;
                                ftpcon.UseSSL = false;
                                break;
                            case "ssl":
                                ftpcon.UseSFTP = false;
                                ftpcon.UseSSL = true;
                                break;
                            default:
                                ftpcon.UseSFTP = false;
                                ftpcon.UseSSL = false;
                                break;
                        }
                        ftpcon.Port = uFTP.Port;

                        int id = 0;
                        // A null cell value throws here and ends the run through the catch. Text
                        // that is not a number leaves id at 0.
                        int.TryParse(drv.Cells["n2idtowary"].Value.ToString(), out id);
                        // If FirmaId or MagazynId is null, ToString throws and the message ends up
                        // in ErrMsg. Opis then keeps its earlier value.
                        Opis = a_aukcje_nowe.MakeOpis(drv, string.Empty, string.Empty, IdUstawienia, 
                            FirmaId.ToString(), MagazynId.ToString(), AppName, string.Empty,
                            uAllegro, uProdukty, pol, ErpBaza);
                        // The using block disposes the connection anyway, even when MakeOpis
                        // throws.
                        pol.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the stack trace and inner exceptions are dropped.
                ErrMsg = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, so it may update the controls.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ErrMsg != string.Empty)
            {
                // The message is wrapped in a minimal HTML page so the browser control can display
                // it.
                webOpis.DocumentText = "<html><body>"+ErrMsg+"</body></html>";
            }
            else
            {
                webOpis.DocumentText = Opis;
            }
            // Clears the status text set by the designer and turns the marquee back into a normal
            // bar.
            tSSLabel.Text = string.Empty;
            tSPBar.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// Releases the designer components first, then lets the base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides building the controls, it hooks up DoWork, RunWorkerCompleted
        /// and Load, which together drive the whole load sequence.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(a_ShowOpis));
            statusStrip1 = new StatusStrip();
            bwLoad = new System.ComponentModel.BackgroundWorker();
            tSPBar = new ToolStripProgressBar();
            tSSLabel = new ToolStripStatusLabel();
            webOpis = new WebBrowser();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { tSPBar, tSSLabel });
            statusStrip1.Location = new System.Drawing.Point(0, 585);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1076, 25);
            statusStrip1.TabIndex = 0;
            statusStrip1.Text = "statusStrip1";
            // 
            // bwLoad
            // 
            bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(bwLoad_DoWork);
            bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwLoad_RunWorkerCompleted);
            // 
            // tSPBar
            // 
            tSPBar.Name = "tSPBar";
            tSPBar.Size = new System.Drawing.Size(100, 19);
            // 
            // tSSLabel
            // 
            tSSLabel.Name = "tSSLabel";
            tSSLabel.Size = new System.Drawing.Size(261, 20);
            tSSLabel.Text = "Tworzenie opisu...";
            // 
            // webOpis
            // 
            webOpis.Dock = DockStyle.Fill;
            webOpis.Location = new System.Drawing.Point(0, 0);
            webOpis.MinimumSize = new Size(20, 20);
            webOpis.Name = "webOpis";
            webOpis.Size = new Size(1076, 585);
            webOpis.TabIndex = 1;
            // 
            // a_ShowOpis
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1076, 610);
            Controls.Add(webOpis);
            Controls.Add(statusStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "a_ShowOpis";
            Text = "Opis aukcji";
            Load += new System.EventHandler(a_ShowOpis_Load);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
