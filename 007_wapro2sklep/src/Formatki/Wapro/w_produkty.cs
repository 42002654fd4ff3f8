/*
 * Holds the settings and state for a WinForms window that loads products into a grid and exports
 * them, and gates the first load on those settings. GetParametry copies settings from the
 * uProdukty, uObrazki and uWebserwis objects into private fields, then SprawdzCeny derives
 * czyUstawioneCeny from the four main price settings. The Load handler runs GetParametry and
 * starts the bWload worker only when warehouses, prices and MagDoSklepu are all set; otherwise it
 * shows a message and closes the form. F5 repeats the refresh, and closing is refused while the
 * load or export worker is busy. Small XML helpers turn report and stock objects into UTF-8
 * strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry;
using bralaVik.Rejestry.Helpers;
using lormeVan.Get.Produkty;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using Control = System.Windows.Forms.Control;

namespace wapro2sklep.Formatki.Wapro;

public partial class w_produkty : RadForm
{
    public int IdProgramu { get; set; }

    /// <summary>
    /// Public field that the constructor sets to the moment the form was created; callers may
    /// overwrite it.
    /// </summary>
    public DateTime dataEksportu;

    /// <summary>
    /// Starts as DateTime.MinValue from the constructor.
    /// </summary>
    private DateTime _exportStartTime;

    private List<w_produkty_raport.RaportItem> _raportItems;

    /// <summary>
    /// Both connection values are assigned once, in the constructor, from its arguments; the form
    /// receives the SqlConnection instead of creating one.
    /// </summary>
    private readonly SqlConnection ConnEmo;

    private readonly string ConnStr;

    private string _nazwaUstawienia;

    private string PaczkaAktualizowanych;

    public List<string> SKUs;

    public int MarketPlaceId;

    public string MarketPlaceName;

    private List<ExportWarehouse> lStany;

    private List<ExportCzasRealizacji> lStanyCzas;

    private List<CzasRealizacjiViewModel> lViewCzas;

    public bool wymusPrzetwarzanieAtrybutow;

    private string plikImportu;

    private WhatDelete kasujInfoOsklepie;

    private string typWebserwisu;

    /// <summary>
    /// When true, GetParametry keeps whatever values the caller already put in the diff, hide,
    /// image and update-method fields instead of re-reading them from uProdukty and uObrazki.
    /// </summary>
    public bool wTle;

    /// <summary>
    /// Receives the exception message when SerializeObject fails; the constructor sets it to an
    /// empty string.
    /// </summary>
    private string errMsg;

    private bool przerwij;

    /// <summary>
    /// The three png size fields are overwritten in GetParametry from uObrazki.Max, Min and Avg.
    /// </summary>
    public int pngMax;

    public int pngMin;

    public int pngAvg;

    private int imgRozmiarMax;

    private int imgRozmiarAvg;

    private int imgRozmiarMin;

    private string _groupCheck;

    public string GroupCheck
    {
        get
        {
            return _groupCheck;
        }
        set
        {
            _groupCheck = value;
        }
    }

    /// <summary>
    /// Private wrapper over _sciezkaDoZdjec; the constructor gives that field no start value, so it
    /// is null until assigned.
    /// </summary>
    private string SciezkaDoZdjec
    {
        get
        {
            return _sciezkaDoZdjec;
        }
        set
        {
            _sciezkaDoZdjec = value;
        }
    }

    public bool UsunImg
    {
        get
        {
            return usunImg;
        }
        set
        {
            usunImg = value;
        }
    }

    public bool BezZdjec
    {
        get
        {
            return bezZdjec;
        }
        set
        {
            bezZdjec = value;
        }
    }

    /// <summary>
    /// The backing field starts at 1 from the constructor and GetParametry replaces it with
    /// uProdukty.Aktualizacja unless wTle is set.
    /// </summary>
    public int MetodaAktualizacji
    {
        get
        {
            return metodaAktualizacji;
        }
        set
        {
            metodaAktualizacji = value;
        }
    }

    public bool UkryjNiedostepne
    {
        get
        {
            return ukryjNiedostepne;
        }
        set
        {
            ukryjNiedostepne = value;
        }
    }

    public bool UkryjNiezaktualizowane
    {
        get
        {
            return ukryjNiezaktualizowane;
        }
        set
        {
            ukryjNiezaktualizowane = value;
        }
    }

    /// <summary>
    /// The constructor sets this last, to an empty string.
    /// </summary>
    public string CoAktualizowac
    {
        get
        {
            return _coAktualizowac;
        }
        set
        {
            _coAktualizowac = value;
        }
    }

    public bool OnlyCheckGroup;

    private bool opisW2S;

    private bool imgVM;

    private bool imgKwadrat;

    private bool exportAtrybutu;

    /// <summary>
    /// Defaults to "/" in the constructor and is replaced by uProdukty.SeparatorAtrybutu in
    /// GetParametry.
    /// </summary>
    private string separatorAtrybutu;

    private bool powiazaneNavi;

    private bool promocjaSubiekt;

    private bool usunImg;

    private bool przeliczajOdBrutto;

    public bool ProduktRoznica;

    public string ProduktRoznicaJednostka;

    public int ProduktyRoznicaCzas;

    /// <summary>
    /// Both availability texts are filled by GetParametry, which substitutes a fixed text when the
    /// setting is an empty string.
    /// </summary>
    private string CzasDostepnosciNieMa;

    private string CzasDostepnosciJest;

    private string _sciezkaDoZdjec;

    private bool bezZdjec;

    private int metodaAktualizacji;

    private bool ukryjNiedostepne;

    private bool ukryjNiezaktualizowane;

    private string _coAktualizowac;

    private int aktualizacjaWatki;

    public string jakieMagazyny;

    private string tekstImage;

    private string imgImage;

    private bool przezroczystosc;

    /// <summary>
    /// Starts at 100 and is replaced by uObrazki.PrzezroczystyWartosc in GetParametry.
    /// </summary>
    private int przezroczystoscWartosc;

    public int IdUstawienia;

    private string innePole;

    private string inneKatalog;

    private bool inneImg;

    /// <summary>
    /// Detal, Hurt, Promo and SRP are the only price settings SprawdzCeny inspects; Netto3 to
    /// Netto9 are read but never decide czyUstawioneCeny.
    /// </summary>
    private string aktCenaDetal;

    private string aktCenaHurt;

    private string aktCenaPromo;

    private string aktCenaSRP;

    private string aktCenaNetto3;

    private string aktCenaNetto4;

    private string aktCenaNetto5;

    private string aktCenaNetto6;

    private string aktCenaNetto7;

    private string aktCenaNetto8;

    private string aktCenaNetto9;

    private string aktNazwaProduktu;

    private string aktOpisProduktu;

    private string aktWagaProduktu;

    public int FirmaId;

    private bool aktEksportBrutto;

    private bool katPoleKategoria;

    private bool stanBezRezerwacji;

    /// <summary>
    /// Derived by SprawdzCeny; while it is false, the Load handler refuses to start loading and
    /// closes the form.
    /// </summary>
    private bool czyUstawioneCeny;

    private bool zaznaczProdukty;

    private bool stanyZmagazynow;

    private bool nazwaWopisie;

    private bool AtrybutMain;

    private bool PromocjaBezGlownej;

    /// <summary>
    /// Starts at 1 from the constructor.
    /// </summary>
    private int typImportu;

    private string magDoSklepu;

    public bool AddOnlyNewProduct;

    private bool ConfirmChangeName;

    private bool isNewAlgorithm;

    private List<w_statusy.Field> lFields;

    /// <summary>
    /// The constructor replaces this with an empty list through lProdukty, so it is not null after
    /// construction.
    /// </summary>
    private List<ProductViewModel> _produkty;

    public List<ProductViewModel> lProdukty
    {
        get
        {
            return _produkty;
        }
        set
        {
            _produkty = value;
        }
    }

    private List<grupy_kontrahentow> _grupyKontrahentow;

    public List<grupy_kontrahentow> lGroup
    {
        get
        {
            return _grupyKontrahentow;
        }
        set
        {
            _grupyKontrahentow = value;
        }
    }

    private List<cena_grupy> _cenyGrup;

    public List<cena_grupy> lPriceGroup
    {
        get
        {
            return _cenyGrup;
        }
        set
        {
            _cenyGrup = value;
        }
    }

    private List<cennik_indywidualny> _cennikIndywidualny;

    public List<cennik_indywidualny> lPriceItem
    {
        get
        {
            return _cennikIndywidualny;
        }
        set
        {
            _cennikIndywidualny = value;
        }
    }

    private EventLogHelper _evLog;

    public EventLogHelper evLog
    {
        get
        {
            return _evLog;
        }
        set
        {
            _evLog = value;
        }
    }

    /// <summary>
    /// uProdukty, uObrazki and uWebserwis must be assigned before the form loads, because the Load
    /// handler calls GetParametry, which reads their members with no null check and would throw
    /// NullReferenceException.
    /// </summary>
    private Produkty _uProdukty;

    public Produkty uProdukty
    {
        get
        {
            return _uProdukty;
        }
        set
        {
            _uProdukty = value;
        }
    }

    private Licencja _uLicencja;

    public Licencja uLicencja
    {
        get
        {
            return _uLicencja;
        }
        set
        {
            _uLicencja = value;
        }
    }

    /// <summary>
    /// GetParametry reads typWebserwisu from this object.
    /// </summary>
    private Webserwis _uWebserwis;

    public Webserwis uWebserwis
    {
        get
        {
            return _uWebserwis;
        }
        set
        {
            _uWebserwis = value;
        }
    }

    private Obrazki _uObrazki;

    public Obrazki uObrazki
    {
        get
        {
            return _uObrazki;
        }
        set
        {
            _uObrazki = value;
        }
    }

    private FTP _uFTP;

    public FTP uFTP
    {
        get
        {
            return _uFTP;
        }
        set
        {
            _uFTP = value;
        }
    }

    private SMTP _uSMTP;

    public SMTP uSMTP
    {
        get
        {
            return _uSMTP;
        }
        set
        {
            _uSMTP = value;
        }
    }

    private List<w_cechy.PreLoad> Preloads;

    private List<w_cechy.Product> Products;

    private List<w_cechy.PreLoadFeature> Features;

    private List<czas_realizacji> lCzasDostepnosc;

    private List<sl_czas_realizacji> lCzasRealizacji;

    /// <summary>
    /// Empty dictionary at construction.
    /// </summary>
    private Dictionary<int, string> _czasSkuById;

    private IContainer components;

    /// <summary>
    /// Started by the Load handler and by F5; FormClosing checks IsBusy on it.
    /// </summary>
    public BackgroundWorker bWload;

    /// <summary>
    /// FormClosing cancels the close while this worker is busy.
    /// </summary>
    public BackgroundWorker bWexport;

    private ContextMenuStrip contextMenuStrip1;

    private ToolStripMenuItem odznaczDoEksportuToolStripMenuItem;

    private ToolStripMenuItem zaznaczDoEksportuToolStripMenuItem;

    private BackgroundWorker bwZaznacz;

    private ToolStripMenuItem rekordyZaznaczoneDoEksportuToolStripMenuItem;

    private ToolStripMenuItem aktualizacjaToolStripMenuItem;

    private ToolStripMenuItem dokładnaToolStripMenuItem;

    private ToolStripMenuItem przyrostowaToolStripMenuItem;

    private ToolStripMenuItem szybkaToolStripMenuItem;

    private ToolStripMenuItem sprawdźAtrybutyToolStripMenuItem;

    private ToolStripMenuItem skasujInformacjęOProduktachWSklepieToolStripMenuItem;

    private ToolStripMenuItem dodajDaneZPlikuToolStripMenuItem;

    private BackgroundWorker bWimport;

    private ToolStripMenuItem zapiszDaneDoPlikuToolStripMenuItem;

    private ToolStripMenuItem dodajObrazkiZFolderuToolStripMenuItem;

    private ToolStripMenuItem edytujOpisProduktuToolStripMenuItem;

    private ToolStripMenuItem edytujOpisProduktualternatywnyToolStripMenuItem;

    private ToolStripMenuItem listaKolumnToolStripMenuItem;

    private ToolStripMenuItem opisToolStripMenuItem;

    private ToolStripMenuItem exportToolStripMenuItem;

    private ToolStripMenuItem eksportNaZamówienieToolStripMenuItem;

    private ToolStripMenuItem odznaczEksportWybranychToolStripMenuItem;

    private ToolStripMenuItem zaznaczEksportWybranychToolStripMenuItem;

    private BackgroundWorker bwZaznaczRekordy;

    private Windows8Theme windows8Theme1;

    private Panel panel;

    private TableLayoutPanel tLPpro;

    private Button butExport;

    public Button butPrzerwij;

    private CheckBox chkPokazRaport;

    private RadGridView dGProdukty;

    private RadWaitingBar radWaitingBar1;

    private DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;

    private ToolStripMenuItem opisWybranychToolStripMenuItem;

    private ToolStripMenuItem tsmiCacheShop;

    /// <summary>
    /// Serializes with a serializer built for ixraLio.ERP.Raport regardless of the runtime type
    /// of pObject, so passing any other type fails. On any exception it returns null and keeps the
    /// message in errMsg.
    /// </summary>
    public string SerializeObject(object pObject)
    {
        try
        {
            MemoryStream memoryStream = new MemoryStream();
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ixraLio.ERP.Raport));
            // The writer is created with UTF-8, so the XML declaration that the serializer writes
            // names that encoding.
            System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
            xmlSerializer.Serialize(xmlTextWriter, pObject);
            // BaseStream returns the memory stream the writer was built on, so ToArray returns the
            // bytes written to it.
            memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
            return UTF8ByteArrayToString(memoryStream.ToArray());
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            return null;
        }
    }

    /// <summary>
    /// Performs the same steps as SerializeObject but with a serializer built for
    /// ixraLio.ERP.wyslij.stany.produkty; because the method is static it cannot set errMsg, so a
    /// failure only shows as a null return.
    /// </summary>
    public static string SerializeObject2(object pObject)
    {
        try
        {
            MemoryStream memoryStream = new MemoryStream();
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ixraLio.ERP.wyslij.stany.produkty));
            System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
            xmlSerializer.Serialize(xmlTextWriter, pObject);
            memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
            return UTF8ByteArrayToString(memoryStream.ToArray());
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Decodes the serializer's bytes as UTF-8; it is static so both serializers can use it.
    /// </summary>
    private static string UTF8ByteArrayToString(byte[] characters)
    {
        System.Text.UTF8Encoding uTF8Encoding = new System.Text.UTF8Encoding();
        return uTF8Encoding.GetString(characters);
    }

    /// <summary>
    /// Inverse of UTF8ByteArrayToString: it turns a string back into UTF-8 bytes.
    /// </summary>
    private byte[] StringToUTF8ByteArray(string pXmlString)
    {
        System.Text.UTF8Encoding uTF8Encoding = new System.Text.UTF8Encoding();
        return uTF8Encoding.GetBytes(pXmlString);
    }

    /// <summary>
    /// Gives the string and list fields non-null start values and sets numeric defaults
    /// (metodaAktualizacji and typImportu 1, przezroczystoscWartosc 100, imgKwadrat true) before
    /// InitializeComponent. It stores the connection values after that call. Settings are not read
    /// here; that happens in GetParametry from the Load handler.
    /// </summary>
    public w_produkty(string connStr, SqlConnection connEmo)
    {
        j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        dataEksportu = DateTime.Now;
        _exportStartTime = DateTime.MinValue;
        _nazwaUstawienia = string.Empty;
        PaczkaAktualizowanych = string.Empty;
        SKUs = new List<string>();
        MarketPlaceName = string.Empty;
        lStany = new List<ExportWarehouse>();
        lStanyCzas = new List<ExportCzasRealizacji>();
        lViewCzas = new List<CzasRealizacjiViewModel>();
        plikImportu = string.Empty;
        typWebserwisu = string.Empty;
        errMsg = string.Empty;
        _groupCheck = string.Empty;
        imgKwadrat = true;
        separatorAtrybutu = "/";
        ProduktRoznicaJednostka = string.Empty;
        CzasDostepnosciNieMa = string.Empty;
        CzasDostepnosciJest = string.Empty;
        metodaAktualizacji = 1;
        jakieMagazyny = string.Empty;
        tekstImage = string.Empty;
        imgImage = string.Empty;
        przezroczystoscWartosc = 100;
        // Start value only; GetParametry overwrites it with uObrazki.InnePole.
        innePole = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(996798957 ^ 996794917);
        inneKatalog = "";
        aktCenaDetal = string.Empty;
        aktCenaHurt = string.Empty;
        aktCenaPromo = string.Empty;
        aktCenaSRP = string.Empty;
        aktCenaNetto3 = string.Empty;
        aktCenaNetto4 = string.Empty;
        aktCenaNetto5 = string.Empty;
        aktCenaNetto6 = string.Empty;
        aktCenaNetto7 = string.Empty;
        aktCenaNetto8 = string.Empty;
        aktCenaNetto9 = string.Empty;
        aktNazwaProduktu = string.Empty;
        aktOpisProduktu = string.Empty;
        aktWagaProduktu = string.Empty;
        typImportu = 1;
        magDoSklepu = string.Empty;
        lFields = new List<w_statusy.Field>();
        Preloads = new List<w_cechy.PreLoad>();
        Products = new List<w_cechy.Product>();
        Features = new List<w_cechy.PreLoadFeature>();
        lCzasDostepnosc = new List<czas_realizacji>();
        lCzasRealizacji = new List<sl_czas_realizacji>();
        _czasSkuById = new Dictionary<int, string>();
        // The defaults above are already in place when InitializeComponent runs, while ConnStr,
        // ConnEmo, lProdukty and CoAktualizowac are assigned only after it.
        InitializeComponent();
        ConnStr = connStr;
        ConnEmo = connEmo;
        lProdukty = new List<ProductViewModel>();
        CoAktualizowac = string.Empty;
    }

    /// <summary>
    /// Copies every setting the form needs from the settings objects into fields, so later code
    /// reads fields rather than the objects. It is called on Load and on each F5, so settings
    /// changed meanwhile take effect at the next refresh.
    /// </summary>
    public void GetParametry()
    {
        // The diff, hide, image and update-method values are skipped when wTle is set, so a caller
        // running without the UI can preset them before calling.
        if (!wTle)
        {
            ProduktRoznica = uProdukty.ProduktyRoznicaAktualizacji;
            ProduktRoznicaJednostka = uProdukty.ProduktyRoznicaJednostka;
            ProduktyRoznicaCzas = uProdukty.ProduktyRoznicaCzas;
            ukryjNiedostepne = uProdukty.UkryjProdukty;
            ukryjNiezaktualizowane = uProdukty.Niezaktualizowane;
            bezZdjec = uObrazki.Aktualizuj;
            usunImg = uObrazki.Delete;
            metodaAktualizacji = uProdukty.Aktualizacja;
        }
        PromocjaBezGlownej = uProdukty.PromocjaBezGlownej;
        CzasDostepnosciJest = uProdukty.cbProdDostCzas;
        CzasDostepnosciNieMa = uProdukty.cbProdNieCzas;
        // Only an empty string triggers the fallback; a null setting stays null here, and the same
        // holds for CzasDostepnosciNieMa below.
        if (CzasDostepnosciJest == string.Empty)
        {
            CzasDostepnosciJest = "W magazynie";
        }
        if (CzasDostepnosciNieMa == string.Empty)
        {
            CzasDostepnosciNieMa = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-784846033 ^ -725006561 ^ 99706872);
        }
        typWebserwisu = uWebserwis.typWebserwisu;
        opisW2S = uProdukty.SklepOpisW2S;
        exportAtrybutu = uProdukty.ExpAtrybut;
        separatorAtrybutu = uProdukty.SeparatorAtrybutu;
        AtrybutMain = uObrazki.AtrybutMain;
        pngAvg = uObrazki.Avg;
        pngMin = uObrazki.Min;
        pngMax = uObrazki.Max;
        innePole = uObrazki.InnePole;
        inneKatalog = uObrazki.InneSciezka;
        inneImg = uObrazki.Inne;
        imgVM = uObrazki.VMmin;
        tekstImage = uObrazki.TekstImg;
        imgImage = uObrazki.LogoImg;
        przezroczystosc = uObrazki.Przezroczysty;
        przezroczystoscWartosc = uObrazki.PrzezroczystyWartosc;
        jakieMagazyny = uProdukty.Stan;
        aktCenaDetal = uProdukty.SklepCenaDetal;
        aktCenaHurt = uProdukty.SklepCenaHurt;
        aktCenaPromo = uProdukty.SklepCenaPromo;
        aktCenaSRP = uProdukty.SklepCenaSRP;
        aktCenaNetto3 = uProdukty.SklepCenaNetto3;
        aktCenaNetto4 = uProdukty.SklepCenaNetto4;
        aktCenaNetto5 = uProdukty.SklepCenaNetto5;
        aktCenaNetto6 = uProdukty.SklepCenaNetto6;
        aktCenaNetto7 = uProdukty.SklepCenaNetto7;
        aktCenaNetto8 = uProdukty.SklepCenaNetto8;
        aktCenaNetto9 = uProdukty.SklepCenaNetto9;
        aktWagaProduktu = uProdukty.wagaProduktu;
        powiazaneNavi = uProdukty.PowiazanyNavi;
        promocjaSubiekt = uProdukty.PromocjaSubiekt;
        aktEksportBrutto = uProdukty.SklepEksportBrutto;
        aktNazwaProduktu = uProdukty.SklepNazwaProduktu;
        aktOpisProduktu = uProdukty.SklepOpisProduktu;
        przeliczajOdBrutto = uProdukty.PrzeliczajOdBrutto;
        stanyZmagazynow = uProdukty.StanyProdukty;
        nazwaWopisie = uProdukty.NazwaWopisie;
        // Must run after the price fields above are read; otherwise czyUstawioneCeny would reflect
        // the previous settings.
        SprawdzCeny();
    }

    /// <summary>
    /// Sets czyUstawioneCeny to true only when the Detal, Hurt, Promo and SRP settings are all
    /// non-empty. For example, if Detal, Hurt and SRP are set but Promo is "", the first condition
    /// matches and the flag becomes false. A null value is not equal to string.Empty, so it counts
    /// as set.
    /// </summary>
    private void SprawdzCeny()
    {
        if (aktCenaDetal == string.Empty || aktCenaHurt == string.Empty || aktCenaPromo == string.Empty || aktCenaSRP == string.Empty)
        {
            czyUstawioneCeny = false;
            return;
        }
        czyUstawioneCeny = true;
    }

    /// <summary>
    /// F5 re-reads the settings each time but starts a load only when bWload is idle. A key press
    /// during a running load changes the fields and starts nothing. Unlike the Load handler, this
    /// path does not check warehouses, prices or MagDoSklepu.
    /// </summary>
    private void dGProdukty_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F5)
        {
            GetParametry();
            if (!bWload.IsBusy)
            {
                // The worker is started first, then the waiting bar is bound to the panel and
                // animated while the load runs.
                bWload.RunWorkerAsync();
                radWaitingBar1.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1722187568 ^ 1722206872);
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
            }
        }
    }

    /// <summary>
    /// Reads the settings, sets up help, then checks the conditions in order. The load runs only if
    /// jakieMagazyny is non-empty, prices are set and MagDoSklepu is above 0. For example, with
    /// warehouses and prices set but MagDoSklepu 0, the first test fails, the price test is skipped
    /// and the MagDoSklepu == 0 branch shows its message. An empty jakieMagazyny, or a negative
    /// MagDoSklepu, with prices set falls through to the last branch.
    /// </summary>
    private void w_produkty_Load(object sender, EventArgs e)
    {
        GetParametry();
        // Creates a HelpProvider bound to this form and sets its help topic keyword.
        HelpProvider helpProvider = new HelpProvider
        {
            HelpNamespace = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1788715269 + 897290995) ^ -1608966570)
        };
        helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        helpProvider.SetHelpKeyword(this, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-453440662 ^ -453487942));
        if (jakieMagazyny != string.Empty && czyUstawioneCeny && uProdukty.MagDoSklepu > 0)
        {
            bWload.RunWorkerAsync();
            radWaitingBar1.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-453440662 ^ -453394750);
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();
        }
        else if (!czyUstawioneCeny)
        {
            MessageBox.Show(this, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1121632311 >> 5 ^ -35098608), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1337034685 ^ -1337063219), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Queues Close on the message loop through BeginInvoke, so the form closes after the
            // Load handler returns instead of from inside it; the other two failure branches do
            // the same.
            BeginInvoke(new MethodInvoker(Close));
        }
        else if (uProdukty.MagDoSklepu == 0)
        {
            MessageBox.Show(this, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-767662692 << 2 ^ 1224264858), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-691614100 ^ -691618078), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            BeginInvoke(new MethodInvoker(Close));
        }
        else
        {
            MessageBox.Show(this, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-377975647 ^ -377891007), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(234050348 ^ 234038178), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            BeginInvoke(new MethodInvoker(Close));
        }
    }

    /// <summary>
    /// Only bWexport and bWload are checked; while either is busy the user is told so and the close
    /// is cancelled. GC.Collect runs in both cases, including when the close is cancelled.
    /// </summary>
    private void s_produkty_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (bWexport.IsBusy || bWload.IsBusy)
        {
            MessageBox.Show(this, SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1574282408 - 26817486 ^ -1601056072), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1083950369 - -468976713 ^ 1552923108), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.Cancel = true;
        }
        GC.Collect();
    }

    /// <summary>
    /// Maps a unit string to another string by exact, case-sensitive comparison against three
    /// values, checked in order. Any other input, including null, gets the final fallback value.
    /// </summary>
    private string WybierzCzas(string _jednostka)
    {
        string result;
        if (_jednostka == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(843927265 >> 5 ^ 26424857))
        {
            result = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1181166921 ^ 1181118933);
        }
        else if (_jednostka == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1191121667 ^ -1191071613))
        {
            result = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1574282408 - 26817486 ^ -1601144030);
        }
        else if (_jednostka == SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-503875849 ^ -1895312855 ^ 1861351506))
        {
            result = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(704073694 ^ 703992678);
        }
        else
        {
            result = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(176709007 ^ 1921656149 ^ 2013471858);
        }
        return result;
    }
}
