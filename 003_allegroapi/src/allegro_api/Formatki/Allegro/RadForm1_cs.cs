/*
 * Shows an empty themed form whose Load handler calls the Allegro REST API. The caller must set
 * the properties before the form is shown, at least ConnStr, uAllegro and IdUstawienia, because
 * the Load handler reads them. On load the static sandbox switch is turned off. A REST client is
 * then built from those values and the static credentials in RESTApi, and the delivery methods are
 * fetched with a GET request.
 */
namespace allegro_api.Formatki.Allegro
{
    using allegro_api.obiekty;
    using bralaVik.Rejestry.Helpers;
    using ixraLio.Eksport;
    using ixraLio.Eksport.Shops;
    using ixraLio.Eksport.Shops.Definitions.AllegroREST.Shipping;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class RadForm1_cs : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Backing fields for the public properties. This form's own code reads only uIdUstawienia
        /// and uuAllegro, together with ConnStr.
        /// </summary>
        private int uIdFirmy;
        private int uIdProgramu;
        private int uIdUstawienia;
        private string uWybranaAukcja;
        private DateTime uDataZakonczenia;
        private bralaVik.Rejestry.Helpers.Allegro uuAllegro;
        private Produkty uuProdukty;
        private bralaVik.Helpers.New.EventLogHelper uevLog;
        private bool uWymusREST;
        private IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;

        public int IdFirmy
        {
            get
            {
                return uIdFirmy;
            }
            set
            {
                uIdFirmy = value;
            }
        }

        public int IdProgramu
        {
            get
            {
                return uIdProgramu;
            }
            set
            {
                uIdProgramu = value;
            }
        }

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

        public string WybranaAukcja
        {
            get
            {
                return uWybranaAukcja;
            }
            set
            {
                uWybranaAukcja = value;
            }
        }

        public DateTime DataZakonczenia
        {
            get
            {
                return uDataZakonczenia;
            }
            set
            {
                uDataZakonczenia = value;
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

        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get
            {
                return uevLog;
            }
            set
            {
                uevLog = value;
            }
        }

        public bool WymusREST
        {
            get
            {
                return uWymusREST;
            }
            set
            {
                uWymusREST = value;
            }
        }


        /// <summary>
        /// The connection string the REST client logs its requests to.
        /// </summary>
        public string ConnStr { get; set; }

        public RadForm1_cs()
        {
            InitializeComponent();
        }

        private void RadForm1_cs_Load(object sender, EventArgs e)
        {
            // This is a static setting, so it applies to every later user of RESTApi, not only
            // this form. It is set before the client below is created.
            obiekty.Allegro.RESTApi.Sandbox = false;

            // The client gets the logging connection string, the Allegro helper, the settings id,
            // and the static key, client id, secret and redirect URI.
            AllegroREST rest = new AllegroREST(ConnStr, uAllegro, IdUstawienia,
            allegro_api.obiekty.Allegro.RESTApi.ApiKey, allegro_api.obiekty.Allegro.RESTApi.ClientID, allegro_api.obiekty.Allegro.RESTApi.ClientSecret, allegro_api.obiekty.Allegro.RESTApi.RedirectUri);
            // A GET on /sale/delivery-methods for the same settings id, with the response turned
            // into a Deliverymethod. Any exception from the call escapes the Load handler, since
            // nothing here catches it.
            Deliverymethod rr = rest.DoRequest<Deliverymethod>(IdUstawienia, "/sale/delivery-methods", SendHelperREST.TypeREST.GET, null, true);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides size and theme, this wires Load to RadForm1_cs_Load. Without that line the
        /// request never runs.
        /// </summary>
        private void InitializeComponent()
        {
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // RadForm1_cs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(292, 270);
            Name = "RadForm1_cs";
            Text = "Zatwierdzenie wystawianych aukcji.";
            ThemeName = "Windows8";
            Load += new EventHandler(RadForm1_cs_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
