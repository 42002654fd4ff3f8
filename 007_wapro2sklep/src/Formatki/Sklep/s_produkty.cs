/*
 * Loads products, variants and images from the ERP into a grid, then lets the user push them to
 * the web shop. Settings objects (uProdukty, uObrazki, uWebserwis) must be assigned before the
 * form loads, because loading reads them straight away. On form load, bWload runs Zaladuj(true) in
 * the background and bWload_RunWorkerCompleted binds the result to dgProdukty. LoadDate is a
 * synchronous path that takes its update flags from CoAktualizowac instead. The export button and
 * the stop button start and cancel bWexport, and the form cannot be closed while that worker is
 * busy.
 */
using calbetro.Connection;
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.objekty.ERP.wyslij;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using wapro2sklep.model.Wapro;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;
using Contener = ixraLio.Eksport.produkt.Contener;
using Obrazki = bralaVik.Rejestry.Helpers.Obrazki;

namespace wapro2sklep.Formatki.Sklep;

public partial class s_produkty : RadForm
{
    public string typWebserwisu { get; set; }

    private model.Wapro.Wapro dcWapro { get; set; }

    private emow2s dcEmo { get; set; }

    /// <summary>
    /// Defaults to a full product import; callers can change it from outside because the field is
    /// public.
    /// </summary>
    public s_produkty.TypImportu tImport = s_produkty.TypImportu.Produkty;

    /// <summary>
    /// Result of the last Zaladuj call: products, variants (Warranty) and possibly images. It is
    /// replaced each time Zaladuj runs and is bound directly as the grid's data source.
    /// </summary>
    private Contener ds;

    /// <summary>
    /// Starts with an empty image list, so reading Images.Count after a skipped image fetch gives 0
    /// rather than throwing.
    /// </summary>
    private ixraLio.Eksport.zdjecia.Contener dtImg = new ixraLio.Eksport.zdjecia.Contener
    {
        Images = new List<bralaVik.web.ProduktyPomoc.Images>()
    };

    /// <summary>
    /// An empty string means no error. The completion handler checks this before it looks at the
    /// worker's own exception.
    /// </summary>
    private string errMsg = string.Empty;

    private bool przerwij;

    private bool bezObrazkow;

    private string sciezkaObrazkow = string.Empty;

    /// <summary>
    /// Total number of items to process: the product count plus, when images are included, the
    /// image count.
    /// </summary>
    private int zlicz_wszystko;

    public int IdUstawienia;

    private bool aktProdukty;

    private bool aktCeny;

    private bool aktBezCenyZakupu;

    private bool aktTylkoOpis;

    private bool aktTylkoZdjecia;

    private bool aktTylkoCena;

    private bool aktTylkoKategorie;

    private bool aktTylkoNazwa;

    private bool aktTylkoEAN;

    private bool aktTylkoWaga;

    public int FirmaId;

    private int idMagazynu;

    private int poziomCeny;

    private int idGrupy;

    private bool exportAtrybutu;

    private bool zaznaczProdukty;

    private string symbolProduktu = string.Empty;

    private string separatorAtrybutu = string.Empty;

    private int cenaDetaliczna;

    private int cenaHurtowa;

    /// <summary>
    /// A text of keywords such as "Nazwa", "Ceny" or "Zdj". When it is non-empty, LoadDate enables
    /// only the matching update flags.
    /// </summary>
    public string CoAktualizowac { get; set; }

    public List<string> SKUs = new List<string>();

    /// <summary>
    /// Switched to updatedDays in Zaladuj when the setting for products not updated within N days
    /// is positive; nothing here switches it back.
    /// </summary>
    private czegoSzukac pobierzCo = czegoSzukac.Wszystkie;

    public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }

    public Webserwis uWebserwis { get; set; }

    public Licencja uLicencja { get; set; }

    public Obrazki uObrazki { get; set; }

    public EventLogHelper evLog { get; set; }

    private string pobierzNazwa = string.Empty;
    
    private readonly SqlConnection ConnEmo;

    private readonly string ConnStr;

    public static List<ARTYKUL> lTowarGlowny;

    public static List<ARTYKUL_BLOB> lTowaryZdjecia;

    private static List<ARTYKUL> lBulkKategorie;

    private static List<ARTYKUL> lBulkWaga;

    private static List<ARTYKUL> lBulkNazwa;

    private static List<ARTYKUL> lBulkOpis;

    private static List<ARTYKUL> lBulkCenyZakupu;

    private static List<CENA_ARTYKULU> lBulkUpdateCenyDodatkowe;

    private static List<CENA_ARTYKULU> lBulkInsertCenyDodatkowe;

    private static List<ARTYKUL> lBulkUpdateKodyKreskowe;

    private static List<KOD_KRESKOWY> lBulkInsertKodyKreskowe;

    private static List<opis> lBulkInsertOpisyW2S;

    private static List<opis> lBulkUpdateOpisyW2S;

    private static List<string> lBulkQuery;

    /// <summary>
    /// Both sets use case-insensitive ordinal comparison, so "abc1" and "ABC1" count as the same
    /// symbol or EAN.
    /// </summary>
    private HashSet<string> _dupSymbole = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    private HashSet<string> _dupEANy   = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Light background tints used to mark grid rows that share a symbol or an EAN with another
    /// row.
    /// </summary>
    private static readonly Color _colorDupSymbol = Color.FromArgb(0xFF, 0xF0, 0xD0);
    private static readonly Color _colorDupEAN    = Color.FromArgb(0xFF, 0xD5, 0xE5);
    private Button _btnPokazWszystko;
    private Button _btnDupSymbol;
    private Button _btnDupEAN;

    private BackgroundWorker bWload;
    private BackgroundWorker bWexport;
    private ContextMenuStrip cMS;
    private ToolStripMenuItem zaznaczToolStripMenuItem;
    private ToolStripMenuItem wszystkoToolStripMenuItem1;
    private ToolStripMenuItem odznaczToolStripMenuItem;
    private ToolStripMenuItem wszystkoToolStripMenuItem;
    private BackgroundWorker bwZaznacz;
    private ToolStripMenuItem wybraneToolStripMenuItem;
    private BackgroundWorker bwZaznaczRekordy;
    private ToolStripMenuItem zaznaczoneToolStripMenuItem;
    private Panel panel;
    private TableLayoutPanel tLPkategoria;
    private Button butExport;
    private Button butPrzerwa;
    private RadGridView dgProdukty;
    private Windows8Theme windows8Theme1;
    private RadWaitingBar radWaitingBar1;
    private DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
    private ToolStripMenuItem eksportDoPlikuToolStripMenuItem;
    private ToolStripMenuItem UruchomHTMLEditorMenuItem;



    /// <summary>
    /// Only stores the connections and clears CoAktualizowac. Settings and services are set through
    /// properties after construction.
    /// </summary>
    public s_produkty(string connStr, SqlConnection connEmo)
    {

        InitializeComponent();
        ConnEmo = connEmo;
        ConnStr = connStr;
        CoAktualizowac = string.Empty;
    }
    
    /// <summary>
    /// Synchronous load for callers that need no form load: it reads the same settings as
    /// s_produkty_Load and calls Zaladuj(false), so the flags set here from CoAktualizowac are not
    /// overwritten by the stored options.
    /// </summary>
    public void LoadDate()
    {
        exportAtrybutu    = uProdukty.ExpAtrybut;
        separatorAtrybutu = uProdukty.SeparatorAtrybutu;
        symbolProduktu    = uProdukty.SklepSymbolProduktu.ToUpper();
        idMagazynu        = uProdukty.MagProd;
        idGrupy           = uProdukty.KatProd;
        poziomCeny        = uProdukty.CenyProd;
        // The "@NUMER#" token is removed before parsing, so "@NUMER#3" gives 3. int.Parse throws
        // if the text left over is not a whole number.
        cenaDetaliczna    = int.Parse(uProdukty.SklepCenaDetal.Replace("@NUMER#", string.Empty));
        cenaHurtowa       = int.Parse(uProdukty.SklepCenaHurt);

        if (!string.IsNullOrWhiteSpace(CoAktualizowac))
        {
            // All flags are cleared first, so only the keywords present in CoAktualizowac stay
            // enabled.
            aktProdukty       = false;
            aktCeny           = false;
            aktTylkoZdjecia   = false;
            aktTylkoOpis      = false;
            aktBezCenyZakupu  = false;
            aktTylkoCena      = false;
            aktTylkoKategorie = false;
            aktTylkoNazwa     = false;
            aktTylkoEAN       = false;
            aktTylkoWaga      = false;

            if (CoAktualizowac.Contains("Nazwa"))      aktTylkoNazwa     = true;
            if (CoAktualizowac.Contains("Opis"))       aktTylkoOpis      = true;
            // Matching uses the substring "Kategories" exactly and is case-sensitive, so
            // "kategorie" would not enable this flag.
            if (CoAktualizowac.Contains("Kategories")) aktTylkoKategorie = true;
            if (CoAktualizowac.Contains("Ceny"))       aktTylkoCena      = true;
            if (CoAktualizowac.Contains("Wagi"))       aktTylkoWaga      = true;
            if (CoAktualizowac.Contains("EAN"))        aktTylkoEAN       = true;
            if (CoAktualizowac.Contains("Zdj"))        aktTylkoZdjecia   = true;
        }

        Zaladuj(false);
    }

    private void s_produkty_Load(object sender, EventArgs e)
    {
        HelpProvider helpProvider = new HelpProvider();
        helpProvider.HelpNamespace = "http://help.melvetro.pl/14220-Pomoc-techniczna/170908-Jak-zaktualizowac-produkty-i-ceny-w-programie-Wapro";
        helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        helpProvider.SetHelpKeyword(this, "170908-Jak-zaktualizowac-produkty-i-ceny-w-programie-Wapro");
        exportAtrybutu    = uProdukty.ExpAtrybut;
        separatorAtrybutu = uProdukty.SeparatorAtrybutu;
        symbolProduktu    = uProdukty.SklepSymbolProduktu.ToUpper();
        idMagazynu        = uProdukty.MagProd;
        idGrupy           = uProdukty.KatProd;
        poziomCeny        = uProdukty.CenyProd;
        cenaDetaliczna    = int.Parse(uProdukty.SklepCenaDetal.Replace("@NUMER#", string.Empty));
        cenaHurtowa       = int.Parse(uProdukty.SklepCenaHurt);
        // Loading starts only when both a warehouse and a price level are set; a zero or negative
        // value for either shows the message below.
        if (idMagazynu > 0 && poziomCeny > 0)
        {
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.Text = "Pobieranie produktów i cen z Wapro";
            radWaitingBar1.StartWaiting();
            // The row-formatting handler is attached before the data is bound, so the first
            // rendering already gets duplicate colouring.
            dgProdukty.RowFormatting += dgProdukty_RowFormatting;
            InitLegend();
            bWload.RunWorkerAsync();
        }
        else
        {
            radWaitingBar1.Visible = false;
            MessageBox.Show("Produkty nie zostały załadowane. Może to oznaczać brak skonfigurowanego magazynu lub poziomu cen. Uzupełnij brakujące informacje i wykonaj eksport ponownie.", "Produkty nie zostały załadowane", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void s_produkty_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is cancelled while the export worker runs, so the user must press stop first.
        // The event log is closed only on a close that goes ahead.
        if (bWexport.IsBusy)
        {
            e.Cancel = true;
            MessageBox.Show(this, "Aby zamknąć okno, przerwij wykonywanie bieżącego zadania.", "Eksport trwa", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (evLog != null)
        {
            evLog.Close();
        }
    }


    /// <summary>
    /// Fetches products and images into ds and dtImg. When parametryOpcji is true, the update flags
    /// are taken from the stored options; when false, the flags already set are kept. It runs on
    /// the worker thread from bWload and touches no controls.
    /// </summary>
    private void Zaladuj(bool parametryOpcji)
    {
        sciezkaObrazkow = uObrazki.SubiektSciezka;
        if (parametryOpcji)
        {
            aktProdukty       = uProdukty.SubProduktUpdate;
            aktCeny           = uProdukty.SubCenaUpdate;
            aktTylkoZdjecia   = uProdukty.tylkoZdjecia;
            aktTylkoOpis      = uProdukty.tylkoOpis;
            aktBezCenyZakupu  = uProdukty.bezCenyZakupu;
            aktTylkoCena      = uProdukty.tylkoCena;
            aktTylkoKategorie = uProdukty.tylkoKategorie;
            aktTylkoNazwa     = uProdukty.tylkoNazwa;
            aktTylkoEAN       = uProdukty.tylkoEAN;
            aktTylkoWaga      = uProdukty.tylkoWage;
        }

        var konwertujWariantySwoobodne = uProdukty.ZamienWariantyJakoProduktyProste;

        var produktyPomocs = new List<bralaVik.web.ProduktyPomoc.Produkty>();
        var warunPomocs    = new List<bralaVik.web.ProduktyPomoc.Wariant>();

        // The product service is built with the stored options and the SKUs list, which can limit
        // the fetch to given symbols.
        var produkt = new produkt("placeholder", IdUstawienia, null, null, new Options
        {
            SendAtrybuty = uProdukty.ExpAtrybut,
            SKUs         = SKUs
        }, uWebserwis, uProdukty, ConnStr, null, null);
        if (uProdukty.PobierzProduktyNieaktualizowaneSprzedDni > 0) pobierzCo = czegoSzukac.updatedDays;

        // The fetch mode, name filter, symbol-to-id and algorithm settings, attribute export and
        // the day limit all decide which products come back.
        ds = produkt.Pobierz(pobierzCo, pobierzNazwa,
            uProdukty.SymbolToId, uProdukty.NowyAlgorytmProdukty, 
            uProdukty.ExpAtrybut, uProdukty.PobierzProduktyNieaktualizowaneSprzedDni);
    
        zlicz_wszystko     = ds.Products.Count;

        if (!bezObrazkow)
        {
            var zdj = new zdjecia("placeholder", IdUstawienia, uWebserwis, uProdukty, ConnStr, evLog, null);
            
            var imgPomocs      = new List<bralaVik.web.ProduktyPomoc.Images>();
            // Images that came back with the products are reused. Only when there are none is a
            // separate image fetch run for the loaded products.
            if (ds.Images.Count() > 0)
            {
                dtImg.Images = ds.Images;
            }
            else
            {
                dtImg = zdj.Pobierz(ds.Products, pobierzNazwa, pobierzCo, uProdukty.NowyAlgorytmProdukty, false);
            }

            zlicz_wszystko += dtImg.Images.Count;
        }
        
        // With the option to turn variants into simple products enabled, and with both products
        // and variants present, the lists are rebuilt: variants are removed, and products hold the
        // dummy-type products followed by the parent product matched to each variant through
        // G_ParentId and G_ProductId.
        if (konwertujWariantySwoobodne && ds.Products.Count() > 0 && ds.Warranty != null && ds.Warranty.Count() > 0)
        {
            //przygotowanie danych
            var prodDummy = ds.Products.Where(x => x.Typ == bralaVik.web.ProduktyPomoc.Produkty.TypProduktu.dummy).ToList();
            var prodParent = ds.Products.Where(x => x.Typ == bralaVik.web.ProduktyPomoc.Produkty.TypProduktu.parent).ToList();
            var warrChild = ds.Warranty.Join(prodParent, x => x.G_ParentId, x => x.G_ProductId, (x, y) => y).ToList();
            
            ds.Products = new List<bralaVik.web.ProduktyPomoc.Produkty>();
            ds.Warranty = new List<bralaVik.web.ProduktyPomoc.Wariant>();
            if (prodDummy != null && prodDummy.Count() > 0)
                ds.Products.AddRange(prodDummy);
            if (warrChild != null && warrChild.Count() > 0)
                ds.Products.AddRange(warrChild);

        }
    }

    /// <summary>
    /// Runs on a background thread; the grid is filled only in the completed handler on the UI
    /// thread.
    /// </summary>
    private void bWload_DoWork(object sender, DoWorkEventArgs e)
    {
        Zaladuj(true);
    }

    private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        radWaitingBar1.StopWaiting();
        // A message already stored in errMsg wins over the worker's exception; otherwise the
        // exception message is used.
        if (e.Error != null && errMsg == string.Empty)
            errMsg = e.Error.Message;
        if (errMsg == string.Empty)
        {
            // With products present, the grid is bound, the duplicate sets are rebuilt and export
            // is enabled. An empty result closes the form after informing the user.
            if (ds.Products != null && ds.Products.Count > 0)
            {
                dgProdukty.DataSource = ds.Products;
                BuildDuplicateSets();
                butExport.Enabled = true;
                Text = $"Lista produktów i kategorii Wapro {ds.Products.Count} produktów w {ds.Warranty?.Count ?? 0} wariantach.";
            }
            else
            {
                MessageBox.Show(this, "Program nie znalazł produktów, które można wyeksportować. Jeżeli w programie Wapro istnieją produkty wykonane na danym magazynie, program Wapro-to-Sklep nie pokazał ich ponieważ brak zdefiniowanych cen w programie Subiekt.", "Brak danych do eksportu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }
        else
        {
            MessageBox.Show(this, "Wystąpił wyjątek "+ Environment.NewLine + $"{errMsg}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            dgProdukty.Visible = false;
            butExport.Enabled  = false;
            Close();
        }
    }

    private void butExport_Click(object sender, EventArgs e)
    {
        // A second click while the export is running does nothing.
        if (bWexport.IsBusy) return;
        radWaitingBar1.AssociatedControl = panel;
        radWaitingBar1.Text = "Przenoszenie produktów do sklepu …";
        radWaitingBar1.StartWaiting();
        bWexport.RunWorkerAsync();
        butPrzerwa.Enabled = true;
        butExport.Enabled = false;
    }

    private void butPrzerwa_Click(object sender, EventArgs e)
    {
        // Sets the stop flag as well as requesting cancellation, and re-enables export right away.
        przerwij           = true;
        butPrzerwa.Enabled = false;
        butExport.Enabled  = true;
        bWexport.CancelAsync();
    }

    /// <summary>
    /// Escapes text for use inside a quoted LIKE pattern: a single quote is doubled, and [, ], %
    /// and * are wrapped in brackets. For example "50%'a[" becomes "50[%]''a[[]". Other characters,
    /// including underscore, are copied unchanged. A null value throws when value.Length is read.
    /// </summary>
    public static string EscapeLikeValue(string value)
    {
        StringBuilder sb = new StringBuilder(value.Length);
        for (int i = 0; i < value.Length; i++)
        {
            char c = value[i];
            switch (c)
            {
                case '\'':
                    sb.Append("''");
                    continue;
                case ']':
                case '[':
                case '%':
                case '*':
                    sb.Append("[").Append(c).Append("]");
                    continue;
            }
            sb.Append(c);
        }
        return sb.ToString();
    }
}
