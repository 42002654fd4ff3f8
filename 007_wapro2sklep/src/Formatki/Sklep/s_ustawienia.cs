/*
 * Declares the state shared across the methods of a Telerik RadForm. It holds dozens of lookup
 * lists of records, statuses and mappings, and two connection strings with matching SqlConnection
 * fields. It also holds a background worker, per-id caches of service status and memory, and a SQL
 * template for listing linked SQL Server instances. Fields without initializers start as null,
 * zero or false, so a method reading a list must run after the code that fills it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using DocumentFormat.OpenXml.Wordprocessing;
using calbetro.Connection;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using lormeVan.Get;
using lormeVan.Get.Ustawienia;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Helpers;
using Newtonsoft.Json.Linq;
using SpiceLogic.WinHTMLEditor.WinForm;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using wapro2sklep.Helpers;
using Control = System.Windows.Forms.Control;
using GroupBox = System.Windows.Forms.GroupBox;
using Image = System.Drawing.Image;
using Panel = System.Windows.Forms.Panel;
using Process = System.Diagnostics.Process;
using ProgressBar = System.Windows.Forms.ProgressBar;
using Timer = System.Windows.Forms.Timer;
using TableLayoutSettings = System.Windows.Forms.TableLayoutSettings;
using WebAPI = ixraLio.Model.WebAPI;
using Delivery = wapro2sklep.model.Delivery;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;
using Payment = wapro2sklep.model.Payment;
using statusy = wapro2sklep.model.statusy;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private int dxw;
        private string dxx;
        public int IdProgramu;
        private List<Filtr> lFiltrProducerItems;
        private List<Filtr> lFiltrSupplierItems;
        private List<Filtr> lFiltrCategoryItems;
        private List<ShopStatus> lShopChannels;
        private List<ProductParametr> lProductParameters;
        private List<ProductParametr> lProductParameters2;
        /// <summary>
        /// None of the lookup lists has an initializer, so each stays null until assigned; reading
        /// Count or iterating one before then throws NullReferenceException.
        /// </summary>
        private List<Record> lGrupaTw;
        private List<Record> lKlasyfikacjaKh;
        private List<Record> lWarehouses;
        private List<Record> lPrices;
        private List<Record> lCurrencies;
        private List<Record> lGrupaTw2;
        private List<Record> lChannels;
        private List<Record> lReservationType;
        private List<Record> lFiskalne;
        private List<Record> lItemsDefaultUnit;
        private List<Record> lUsers;
        private List<Record> lGroupPrices;
        private List<ShopStatus> lOutPutDouments;
        private List<Record> lFirmaB2B;
        private List<Record> lItemFields;
        private List<Record> lOrderFields;
        private List<sklepy> lShops;
        private List<sklepy> listShops;
        private List<AppUser> lAppUsers;
        private List<statusy> lStatuses;
        private List<status_mapa> lStatusMap;
        private List<status_program> lStatusesProgram;
        private List<Record> lERPState;
        private List<Record> lShopState;
        private List<Record> lShopStateUpdate;
        private List<Record> lFieldPromocja;
        private List<Record> lFieldStart;
        private List<Record> lFieldNowosc;
        private List<Record> lFieldBestseller;
        private List<Record> lFieldZapowiedz;
        private List<Record> lFieldDostawa;
        private List<Record> lFieldMinimalna;
        private List<Record> lFieldNegocjacja;
        private List<Record> lFieldDodatkowe;
        private List<ERPTypStatus> lFieldEmoType;
        private List<ERPTypStatus> lType;
        private List<Series> lSeries;
        private List<ShopStatus> lShopPays;
        private List<ShopStatus> lShopDeliveries;
        private List<ShopStatus> lDocType;
        private List<ShopStatus> lCzasRealizacji;
        private List<ServerLocation> dbServers;
        private string JakiWebserwis;
        private Produkty dxy;
        private Licencja dxz;
        private Obrazki dya;
        private DB dyb;
        private SMTP dyc;
        private SMS dyd;
        private FTP dye;
        private Webserwis dyf;
        private bool dyg;
        private bool dyh;
        private bool dyi;
        private bool dyj;
        private EventLogHelper dyk;
        private List<ShopStatus> lTypeMaps;
        private List<ShopStatus> lInput;
        private List<ShopStatus> lReservation;
        private List<ShopStatus> lFields;
        private List<ShopStatus> lShopStatus;
        private List<ShopStatus> lShopTags;
        private List<ShopStatus> lReceiptType;
        private List<ShopStatus> lFiscalBrand;
        private List<ShopStatus> lFiscalPayment;
        private List<PaymentMap> lMaps;
        private List<Payment> lPayments;
        private List<Delivery> lDeliveries;
        private List<PaymentType> lPaymentType;
        private List<LoginAllegro> lLogin;
        private List<uwagi> lUwagi;
        private List<sl_uwagi> lDicUwagi;
        private List<Record> lKSEF;
        /// <summary>
        /// BackgroundWorker runs its DoWork handler on a thread-pool thread, so DoWork must not
        /// touch controls directly. Its progress and completion events are raised through the
        /// synchronization context captured when RunWorkerAsync is called, which is the UI thread
        /// when started from the form.
        /// </summary>
        private BackgroundWorker bwAPI;
        private ErrorService serviceCheck;
        private List<WebAPI> lAPIs;
        private List<ShopStatus> lAppAPI;
        private DataSet DSA;
        private string plikUwagi;
        /// <summary>
        /// As readonly fields, these two strings and IdUstawienia can only be set in a constructor
        /// or initializer, so they stay fixed for the form's lifetime.
        /// </summary>
        private readonly string ConnStr;
        private readonly string ConnEmoStr;
        private string fileUstawienia;
        private removeTime usunRealizacje;
        private readonly int IdUstawienia;
        /// <summary>
        /// These are public fields rather than properties, so code holding a reference to the form
        /// can read or set them at any time, including after it closes.
        /// </summary>
        public bool ReloadRegistry;
        public int ChangeSklepId;
        public int FirmaId;
        /// <summary>
        /// SqlConnection is IDisposable, so an opened connection stays checked out of the pool
        /// until it is closed or disposed.
        /// </summary>
        private SqlConnection Conn;
        private SqlConnection ConnEmo;

        /// <summary>
        /// Both lists start null, so code comparing a new selection with the previous one must
        /// handle the case where none has been stored yet.
        /// </summary>
        private List<int> _previousStatusAktualizacji;
        private List<int> _previousUpdateOrderOnlyWithStatus;
        
        /// <summary>
        /// Prefix in front of a price list id in the stored price settings ("C-3"), as the orders
        /// screen strips it from CennikLEO.
        /// </summary>
        public const string PricePrefix = "C-";

        /// <summary>
        /// A composite format string whose {0} placeholder takes a setting id. With 7, the join
        /// condition becomes [linked_Setting]=7. Only sys.servers rows registered in
        /// emow2s.dbo.linked_server under that setting, and whose product is 'SQL Server', come
        /// back.
        /// </summary>
        public const string linkedQuery = @"Select server_id, name, data_source, product, provider, is_linked from sys.servers Inner JOIN emow2s.dbo.linked_server on ([server_id] = [linked_SQL] and [linked_Setting]={0}) Where product='SQL Server'";
        /// <summary>
        /// Because it is static, one set is shared by every instance of this form in the process.
        /// Readonly fixes only the reference, so ids can still be added and removed.
        /// </summary>
        private static readonly HashSet<int> ManagedAppIds = new HashSet<int>();

        /// <summary>
        /// Both caches are created at declaration, so lookups by int id never meet a null
        /// dictionary. A missing id still throws from the indexer, while TryGetValue returns false.
        /// </summary>
        private Dictionary<int, string> _serviceStatusCache = new Dictionary<int, string>();
        private Dictionary<int, decimal> _serviceMemoryCache = new Dictionary<int, decimal>();
        /// <summary>
        /// A long counter that starts at 0.
        /// </summary>
        private long _memProbeSequence = 0;
        private bool _statusUiInitialized = false;
        ServiceAction action;
        private int webID;
        private int AppAPI;
        private string RabbitUser;
        private string RabbitPass;
        private string ServiceUser;
        private string ServicePass;
        private bool _apiContextMenuAttached = false;
    }
}
