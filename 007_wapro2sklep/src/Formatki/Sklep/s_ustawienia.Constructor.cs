/*
 * Builds the settings form for one shop configuration. The constructor fills the lookup lists the
 * form binds to, builds the designer controls and the API tab, opens the main and EMO SQL
 * connections, and looks up the company id for the given settings id. The connections stay open on
 * the instance, so later handlers such as butWyborBazy_Click can reuse Conn. Most of the form's
 * state and controls sit in other parts of this partial class; the fields declared here are
 * reached only through plain get/set properties. The alias below ties the name Webserwis to the
 * Helpers type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using calbetro.Connection.Formatka;
using bralaVik.Rejestry;
using bralaVik.Rejestry.Helpers;
using lormeVan.Get.Ustawienia;
using ixraLio;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using subiekt_api;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private int marketPlaceId;
        /// <summary>
        /// Starts empty rather than null, so MarketPlaceName can be read before anything assigns
        /// it.
        /// </summary>
        private string marketPlaceName = string.Empty;
        private Produkty produkty;
        private Licencja licencja;
        private Obrazki obrazki;
        private DB db;
        private SMTP smtp;
        private SMS sms;
        private FTP ftp;
        private Webserwis webserwis;
        /// <summary>
        /// The constructor sets only EnableB2B, to false; the other module flags keep the bool
        /// default of false until a caller sets them.
        /// </summary>
        private bool enableB2b;
        private bool enableModuleInvoice;
        private bool enableBSW;
        private bool enableModule2sklep;
        private bralaVik.Helpers.New.EventLogHelper eventLog;

        /// <summary>
        /// These properties are plain wrappers with no validation, so setting one just overwrites
        /// the private field declared above.
        /// </summary>
        public int MarketPlaceId { get { return marketPlaceId; } set { marketPlaceId = value; } }

        public string MarketPlaceName { get { return marketPlaceName; } set { marketPlaceName = value; } }
        public Produkty uProdukty { get { return produkty; } set { produkty = value; } }
        public Licencja uLicencja { get { return licencja; } set { licencja = value; } }
        public Obrazki uObrazki { get { return obrazki; } set { obrazki = value; } }
        public DB uDB { get { return db; } set { db = value; } }
        public SMTP uSMTP { get { return smtp; } set { smtp = value; } }
        public SMS uSMS { get { return sms; } set { sms = value; } }
        public FTP uFTP { get { return ftp; } set { ftp = value; } }
        public Webserwis uWebserwis { get { return webserwis; } set { webserwis = value; } }
        public bool EnableB2B { get { return enableB2b; } set { enableB2b = value; } }
        public bool EnableModuleInvoice { get { return enableModuleInvoice; } set { enableModuleInvoice = value; } }
        public bool EnableBSW { get { return enableBSW; } set { enableBSW = value; } }
        public bool EnableModule2sklep { get { return enableModule2sklep; } set { enableModule2sklep = value; } }
        public bralaVik.Helpers.New.EventLogHelper evLog { get { return eventLog; } set { eventLog = value; } }

        /// <summary>
        /// Stores the company id for IdUstawienia, read with the EMO connection string, in FirmaId;
        /// IdUstawienia and ConnEmoStr must already be set, which is why the constructor calls this
        /// only after assigning both.
        /// </summary>
        void CheckFirma()
        {
            FirmaId = ixraLio.ERP.baza.sklepy.GetFirmaId(IdUstawienia, ConnEmoStr);
        }

        /// <summary>
        /// One click handler serves both database-picker buttons; the sender's Name decides which
        /// text box receives the chosen database name.
        /// </summary>
        void butWyborBazy_Click(object sender, EventArgs e)
        {
            // Builds the picker from Conn's connection string, so it depends on the constructor
            // having created Conn.
            baza_lista baza = new baza_lista(Conn.ConnectionString, "emo");
            var but = (Button)sender;
            baza.ShowDialog();
            // An empty dbName after the modal dialog closes means nothing was picked, so both text
            // boxes keep their current text.
            if (baza.dbName != string.Empty)
            {
                // The name comparison is exact and case-sensitive; any other sender writes to
                // txtDBname.
                if (but.Name == "butWyborBazyB2B")
                {
                    txtB2Bdb.Text = baza.dbName;
                }
                else
                    txtDBname.Text = baza.dbName;
            }
        }

        /// <summary>
        /// Takes the main and EMO connection strings plus the settings id, which also seeds
        /// ChangeSklepId.
        /// </summary>
        public s_ustawienia(string connStr, string connEmoStr, int idUstawienia)
        {
            // All collections and defaults are created before InitializeComponent and
            // BuildApiErpTab run, so none of these fields is null while the controls are being
            // built.
            _serviceStatusCache = new Dictionary<int, string>();
            _serviceMemoryCache = new Dictionary<int, decimal>();
            // AppAPI starts at 1, which matches the Id of the first entry in lAppAPI below.
            action = ServiceAction.Check;
            AppAPI = 1;
            RabbitUser = string.Empty;
            RabbitPass = string.Empty;
            serviceCheck = new ixraLio.Helpers.ErrorService();
            lAPIs = new List<ixraLio.Model.WebAPI>();
            // There is no Id 6 in this set, so Ids are not contiguous and cannot stand in for list
            // positions; a selection must be matched by Id.
            lAppAPI = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 1, Name = ""},
            new ShopStatus(){Id = 2, Name = ""},
            new ShopStatus(){Id = 3, Name = ""},
            new ShopStatus(){Id = 4, Name = ""},
            new ShopStatus(){Id = 5, Name = ""},
            new ShopStatus(){Id = 7, Name = ""},
            };
            DSA = new DataSet();
            plikUwagi = string.Empty;
            fileUstawienia = string.Empty;
            lFiltrProducerItems = new List<Filtr>();
            lFiltrSupplierItems = new List<Filtr>();
            lFiltrCategoryItems = new List<Filtr>();
            lShopChannels = new List<ShopStatus>();
            lProductParameters = new List<ProductParametr>();
            lProductParameters2 = new List<ProductParametr>();
            lGrupaTw = new List<Record>();
            lKlasyfikacjaKh = new List<Record>();
            lWarehouses = new List<Record>();
            lPrices = new List<Record>();
            lCurrencies = new List<Record>();
            lGrupaTw2 = new List<Record>();
            lChannels = new List<Record>();
            lReservationType = new List<Record>();
            lFiskalne = new List<Record>();
            lItemsDefaultUnit = new List<Record>();
            lUsers = new List<Record>();
            lGroupPrices = new List<Record>();
            lOutPutDouments = new List<ShopStatus>();
            lFirmaB2B = new List<Record>();
            lItemFields = new List<Record>();
            lOrderFields = new List<Record>();
            lShops = new List<wapro2sklep.model.sklepy>();
            lAppUsers = new List<AppUser>();
            lStatuses = new List<statusy>();
            lStatusMap = new List<status_mapa>();
            lStatusesProgram = new List<status_program>();
            lERPState = new List<Record>();
            lShopState = new List<Record>();
            lShopStateUpdate = new List<Record>();
            lFieldPromocja = new List<Record>();
            lFieldStart = new List<Record>();
            lFieldNowosc = new List<Record>();
            lFieldBestseller = new List<Record>();
            lFieldZapowiedz = new List<Record>();
            lFieldDostawa = new List<Record>();
            lFieldMinimalna = new List<Record>();
            lFieldNegocjacja = new List<Record>();
            lFieldDodatkowe = new List<Record>();
            lFieldEmoType = new List<ERPTypStatus>()
            {
            new ERPTypStatus(){Id = 1, Name = ""},
            new ERPTypStatus(){Id = 2, Name = ""},
            };
            lType = new List<ERPTypStatus>()
            {
            new ERPTypStatus(){Id = 1, Name = ""},
            new ERPTypStatus(){Id = 2, Name = ""},
            new ERPTypStatus(){Id = 3, Name = ""},
            new ERPTypStatus(){Id = 4, Name = ""},
            };
            lSeries = new List<ixraLio.Eksport.Interface.Documents.Series>();
            lShopPays = new List<ShopStatus>();
            lShopDeliveries = new List<ShopStatus>();
            lDocType = new List<ShopStatus>();
            lCzasRealizacji = new List<ShopStatus>();
            dbServers = new List<ServerLocation>();
            JakiWebserwis = string.Empty;
            lTypeMaps = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 1, Name = ""},
            new ShopStatus(){Id = 2, Name = ""},
            };
            lInput = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 1, Name = ""},
            new ShopStatus(){Id = 2, Name = ""},
            new ShopStatus(){Id = 3, Name = ""},
            };
            // Ids here run from -1 to 1, so a selected item maps to its value through Id and not
            // through its index in the list.
            lReservation = new List<ShopStatus>()
            {
            new ShopStatus(){Id = -1, Name = ""},
            new ShopStatus(){Id = 0, Name = ""},
            new ShopStatus(){Id = 1, Name = ""},
            };
            lFields = new List<ShopStatus>();
            lShopStatus = new List<ShopStatus>();
            lShopTags = new List<ShopStatus>();
            lReceiptType = new List<ShopStatus>();
            lFiscalBrand = new List<ShopStatus>();
            lFiscalPayment = new List<ShopStatus>();
            lMaps = new List<wapro2sklep.model.PaymentMap>();
            lPayments = new List<wapro2sklep.model.Payment>();
            lDeliveries = new List<wapro2sklep.model.Delivery>();
            lPaymentType = new List<wapro2sklep.model.PaymentType>();
            lLogin = new List<wapro2sklep.model.LoginAllegro>();
            lUwagi = new List<uwagi>();
            lDicUwagi = new List<sl_uwagi>();
            // Like lReservation, these Ids are -1, 0 and 1; match them by Id rather than by
            // position.
            lKSEF = new List<Record>()
            {
            new Record(){Id = -1, Name = ""},
            new Record(){Id = 0, Name = ""},
            new Record(){Id = 1, Name = ""},
            };
            IdUstawienia = idUstawienia;
            ChangeSklepId = idUstawienia;
            EnableB2B = false;
            InitializeComponent();
            BuildApiErpTab();

            ToolTip();
            ConnStr = connStr;
            ConnEmoStr = connEmoStr;
            // Both connections are opened here and kept for the form's lifetime; if either Open
            // throws, the exception leaves the constructor and no form is returned.
            Conn = new SqlConnection(connStr);
            ConnEmo = new SqlConnection(connEmoStr);
            Conn.Open();
            ConnEmo.Open();
            CheckFirma();
            // Replaces the list created earlier with the two receipt kinds: Id 1 for a receipt and
            // Id 2 for a receipt correction.
            lReceiptType = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 1, Name = "Paragon"},
            new ShopStatus(){Id = 2, Name = "Korekta paragonu"},
            };
            // Fiscal printer brands with Ids 0 to 3, where Id 0 means none; one entry can list
            // several models separated by semicolons.
            lFiscalBrand = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 0, Name = "Brak"},
            new ShopStatus(){Id = 1, Name = "Posnet"},
            new ShopStatus(){Id = 2, Name = "Novitus Charlie+ ;Novitus De Luxe"},
            new ShopStatus(){Id = 3, Name = "Elzab Mera/K10 ;Elzab Mini/K10 ;Elzab Nano/K10"},
            };
            // FiscalPayment returns 13 entries with Ids 0 to 12; OrderBy is a stable sort, so
            // entries whose names compare equal keep that Id order.
            lFiscalPayment = FiscalPayment().OrderBy(x => x.Name).ToList();

            // Ids 2, 4 and 7 share the same display name, and Ids 2 and 7 also share a SKU, so a
            // chosen document type must be resolved by Id; the two large Ids use EXSID_DELETED and
            // noAssignment as both name and SKU.
            lDocType = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 2, Name = "Faktura VAT", SKU="FAKTURA_VAT"},
            new ShopStatus(){Id = 3, Name = "Faktura VAT mp", SKU="INVOICE_MP"},
            new ShopStatus(){Id = 4, Name = "Faktura VAT", SKU="FAKTURAVAT"},
            new ShopStatus(){Id = 7, Name = "Faktura VAT", SKU="FAKTURA_VAT"},
            new ShopStatus(){Id = 10, Name = "Faktura eksportowa", SKU="INVOICE_EXPORT"},
            new ShopStatus(){Id = 1000000, Name = "EXSID_DELETED", SKU="EXSID_DELETED"},
            new ShopStatus(){Id = 1000001, Name = "noAssignment", SKU="noAssignment"},
            };
            // Fixed Polish help text listing the minimum required module versions, with a reminder
            // to close all active sessions to the core database before installing.
            txtBSWDesc.Text = "Wersja WAPRO MAGAZYN: 8.20 i nowsze" + Environment.NewLine
                + "Wersja WAPRO KOR: 308.1 i nowsze" + Environment.NewLine
                + "Wersja WAPRO Mag XML: 00.40 i nowsze" + Environment.NewLine
                + "Wersja WAPRO Kasa Comarch: 13.00 i nowsze" + Environment.NewLine
                + "Upewnij się że wszystkie wymagane moduły są aktywne i przeszły aktualizację!" + Environment.NewLine
                + Environment.NewLine
                + "Instalując nową wersję programu koniecznie zamknij wszystkie aktywne sesje połączeń do bazy BRILARIX_CORE" + Environment.NewLine
                + "" + Environment.NewLine
                + "";
            // Only one output document is offered, Id 2, with the same Id and name as the first
            // lDocType entry.
            lOutPutDouments = new List<ShopStatus>()
            {
            new ShopStatus(){Id = 2, Name = "Faktura VAT"},
            };
        }

        /// <summary>
        /// Static and free of side effects: each call builds a fresh list, so a caller can sort or
        /// change its copy without affecting any other caller.
        /// </summary>
        public static List<ShopStatus> FiscalPayment()
        {
            return new List<ShopStatus>()
            {
            new ShopStatus(){Id = 0, Name = "", SKU=""},
            new ShopStatus(){Id = 1, Name = "", SKU=""},
            new ShopStatus(){Id = 2, Name = "", SKU=""},
            new ShopStatus(){Id = 3, Name = "", SKU=""},
            new ShopStatus(){Id = 4, Name = "", SKU=""},
            new ShopStatus(){Id = 5, Name = "", SKU=""},
            new ShopStatus(){Id = 6, Name = "", SKU=""},
            new ShopStatus(){Id = 7, Name = "", SKU=""},
            new ShopStatus(){Id = 8, Name = "", SKU=""},
            new ShopStatus(){Id = 9, Name = "", SKU=""},
            new ShopStatus(){Id = 10, Name = "", SKU=""},
            new ShopStatus(){Id = 11, Name = "", SKU=""},
            new ShopStatus(){Id = 12, Name = "", SKU=""},
            };
        }
    }
}
