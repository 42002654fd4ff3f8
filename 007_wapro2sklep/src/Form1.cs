/*
 * Main window of the program. It holds the menu items, helper objects and state that is shared
 * through static fields such as SklepId, FirmaId and Reload. SetUstawienieId switches the active
 * settings id: it sets SklepId first, then looks up the company and name, refreshes the token and
 * re-checks the licence. CheckEnabledUser and GetLogin query AppUsers through an emow2s context
 * opened with a connection string from GetConnStr. MakeMenu walks the menu strip two levels deep
 * and stores the items in AppMenus, inserting unseen ones and updating those already stored.
 */
using ixraLio;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.ServiceProcess;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using wapro2sklep.model;
using System.Runtime.CompilerServices;

namespace wapro2sklep
{
  public partial class Form1 : Form
  {
    private Form1.OpenDocument _openDocument;
    public bool IsCheckFileBWS;
    /// <summary>
    /// These backing fields are static, so the StateBSW, TypeBSWDoc and EmoUser properties read and
    /// write one value shared by every Form1 instance, with no instance needed.
    /// </summary>
    private static string stateBSW;
    private static int typeBSWDoc;
    private static AppUser emoUser;
    public bool EnableUsers;
    /// <summary>
    /// Set to true by CheckIsDebug, whose calls are kept only when the DEBUG symbol is defined, so
    /// without DEBUG it keeps its default of false.
    /// </summary>
    private bool isDebugging;
    /// <summary>
    /// SetUstawienieId overwrites this from CheckLicense() each time the active settings id
    /// changes.
    /// </summary>
    private bool IsLicense;
    private System.Windows.Forms.Timer hoverTimer;
    private bool hoverModeTriggered;
    private ToolStripMenuItem hoverItem;
    private bool brakPolaczenia;
    private bool sqlCmd;
    private string wersja;
    private Version AppVersion;
    private string MyVersion;
    private bool czyNowa;
    private bool czyNowaWersja;
    private string errMsg;
    private bool nowaInstalacja;
    private bool zgodaNaInstalacje;
    private string sciezkaInstalacji;
    private string SklepKonfiguracja;
    /// <summary>
    /// SetUstawienieId assigns this before anything else, and GetFirmaId and uLicencjaModule read
    /// it afterwards, so they work with the newly chosen id.
    /// </summary>
    public static int SklepId;
    /// <summary>
    /// Holds the result of GetFirmaId for the current SklepId and is refreshed on each
    /// SetUstawienieId call.
    /// </summary>
    public static int FirmaId;
    public static bool Reload;
    public static bool IsConnection;
    public static bool FirstRun;
    private DataSet ds;
    private DataTable dt;
    /// <summary>
    /// Created once when the type loads and shared by every Form1 instance.
    /// </summary>
    private static List<SqlConnection> lConnections = new List<SqlConnection>();
    public static bool? czyJestPolaczenieAllegro;
    private bralaVik.Rejestry.Helpers.SMTP uSMTP;
    internal bralaVik.Rejestry.Helpers.SMS uSMS;
    internal bralaVik.Rejestry.Helpers.DB uDB;
    internal bralaVik.Rejestry.Helpers.MySQL uMySQL;
    internal bralaVik.Rejestry.Helpers.Delivery uDelivery;
    internal bralaVik.Rejestry.Helpers.Obrazki uObrazki;
    internal bralaVik.Rejestry.Helpers.Webserwis uWebserwis;
    /// <summary>
    /// Static, unlike the other helpers; uLicencjaModule builds a separate Licencja object rather
    /// than returning this one.
    /// </summary>
    internal static bralaVik.Rejestry.Helpers.Licencja uLicencja;
    internal bralaVik.Rejestry.Helpers.Produkty uProdukty;
    internal bralaVik.Rejestry.Helpers.Install uInstall;
    internal bralaVik.Rejestry.Helpers.Allegro uAllegro;
    internal bralaVik.Rejestry.Helpers.FTP uFTP;
    private List<MarketPlace> MyPlaces;
    private List<Shipping> MyShippings;
    private IContainer components;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem waProToolStripMenuItem;
    private BackgroundWorker bWwersja;
    private ToolStripMenuItem sklepToolStripMenuItem;
    private ToolStripMenuItem oProgramieToolStripMenuItem;
    private BackgroundWorker bwLiniaPolecen;
    private ToolStripMenuItem licencjatoolStripMenuItem;
    private ToolStripMenuItem wersjaToolStripMenuItem1;
    private ToolStripMenuItem oFirmieToolStripMenuItem1;
    private ToolStripMenuItem połaczenieToolStripMenuItem;
    private ToolStripMenuItem grupyVsKategorieToolStripMenuItem;
    private ToolStripMenuItem połaczenieToolStripMenuItem1;
    private ToolStripMenuItem zdjęciaToolStripMenuItem;
    private ToolStripMenuItem stanMagazynowyToolStripMenuItem;
    private ToolStripMenuItem produktyToolStripMenuItem;
    private ToolStripMenuItem fTPToolStripMenuItem;
    private ToolStripMenuItem zamówieniaToolStripMenuItem;
    private ToolStripMenuItem statusyToolStripMenuItem;
    private ToolStripMenuItem tSMIcechy;
    private ToolStripMenuItem instalacjaToolStripMenuItem;
    private ToolStripMenuItem webserwisToolStripMenuItem;
    private ToolStripMenuItem produktyToolStripMenuItem2;
    private ToolStripMenuItem kategoriaToolStripMenuItem;
    private ToolStripMenuItem aukcjeToolStripMenuItem;
    private ToolStripMenuItem konfiguracjaToolStripMenuItem;
    private ToolStripMenuItem błedyToolStripMenuItem;
    private ToolStripMenuItem ustawieniaToolStripMenuItem;
    private ToolStripMenuItem allegroToolStripMenuItem;
    private ToolStripMenuItem tsmiConfig;
    private ToolStripMenuItem tsmiMaps;
    private ToolStripMenuItem tsmiOrders;
    private ToolStripMenuItem archiwizacjaDanychToolStripMenuItem;
    private ToolStripMenuItem kopiaBazyDanychToolStripMenuItem;
    private ToolStripMenuItem odtworzenieBazyDanychToolStripMenuItem;
    private ToolStripMenuItem pomocToolStripMenuItem;
    private ToolStripMenuItem tsmiProductsCategories;
    private ToolStripMenuItem tsmiPairing;
    private ToolStripMenuItem WirtualneStripMenuItem;
    private ToolStripMenuItem tsmiVirtualProducts;
    private ToolStripMenuItem kontrahentToolStripMenuItem;
    private BackgroundWorker bWtemp;
    private ToolStripMenuItem powiazaneToolStripMenuItem;
    private ToolStripMenuItem cechyProduktówToolStripMenuItem;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem tsmiPairedAuctions;
    private ToolStripMenuItem tsmiTransactions;
    private ToolStripMenuItem eBayToolStripMenuItem;
    private ToolStripMenuItem eBaymapowanieMenu;
    private ToolStripMenuItem eBaykonfiguracjaMenuItem;
    private ToolStripMenuItem eBayszablonyMenuItem;
    private ToolStripMenuItem eBayWystawAukcjeMenuItem;
    private ToolStripMenuItem eBayCennikiMenuItem;
    private ToolStripMenuItem eBayZamowieniaMenuItem;
    private ToolStripMenuItem kompaktowanieBazyDanychToolStripMenuItem;
    private ToolStripMenuItem tsmiDescriptions;
    private ToolStripMenuItem produktyWKategoriiToolStripMenuItem;
    private ToolStripMenuItem tsmiAuctions;
    private ToolStripMenuItem grupujCechyProduktowToolStripMenuItem;
    private ToolStripMenuItem tsmiSendWithAllegro;
    public ToolStripMenuItem tStMIInvoice;
    public ToolStripMenuItem tStMIReceipts;
    private ToolStripMenuItem modułyToolStripMenuItem;
    private ToolStripMenuItem fakturyIParagonToolStripMenuItem;
    private ToolStripMenuItem harmonogramZadanToolStripMenuItem;
    private ToolStripMenuItem fakturyIZamówieniaToolStripMenuItem;
    private ToolStripMenuItem bWSToolStripMenuItem;
    private ToolStripMenuItem historiaZamówieńToolStripMenuItem;
    private ToolStripMenuItem tSMIHistoryDoc;
    private ToolStripMenuItem tSMIRepeatErrors;
    private ToolStripMenuItem raportSprzedażyToolStripMenuItem;
    private ToolStripMenuItem tSMIBlock;
    private ToolStripMenuItem TSMIWystawStan;
    private ToolStripMenuItem TSMIWystawCeny;
    private ToolStripMenuItem TSMIWystawDokladna;
    private ToolStripMenuItem TSMIWystawPrzyrostowa;
    private ToolStripMenuItem TSMIWystawSprawdz;
    private ToolStripMenuItem TSMIWystawWznow;
    private ToolStripMenuItem TSMIWystawPorownaj;
    private ToolStripMenuItem TSMIWystawProduktyzacja;
    private ToolStripMenuItem statusyZamówieńToolStripMenuItem;
    private ToolStripMenuItem sklepToolStripMenuItem1;
    private ToolStripMenuItem tsmiDocuments;
    private ToolStripMenuItem informacjaOProduktachWSklepirToolStripMenuItem;
    private ToolStripMenuItem sklepowyCacheToolStripMenuItem;
    private ToolStripMenuItem marketPlacebetaToolStripMenuItem;
    private ToolStripMenuItem b2BToolStripMenuItem;
    private ToolStripMenuItem tsmiWayBills;
    private ToolStripMenuItem tsmiSendWithERP;
    private ToolStripMenuItem paczkiToolStripMenuItem;
    private ToolStripMenuItem tSMIShippingSettings;
    private ToolStripMenuItem tSMITShippingAccount;
    private ToolStripMenuItem tSMIShippingList;
    private ToolStripMenuItem tSMIShippingTemplates;
    private ToolStripMenuItem tSMIShippingWaybills;
    private ToolStripMenuItem tSMIShippingOrders;
    private ToolStripMenuItem tSMIShippingWaybillStates;
    private ToolStripMenuItem tSMIShippingFlags;
    private ToolStripMenuItem tSMIMarketPlaceConnection;
    private ToolStripMenuItem tSMIMarketPlaceProducts;
    private ToolStripMenuItem tSMIMarketPlaceAccount;
    private ToolStripMenuItem tSMIMarketPlaceConfig;
    private ToolStripMenuItem tSMIMarketPlaceOrder;
    private ToolStripMenuItem spakujToolStripMenuItem;
    private ToolStripMenuItem kolejkaToolStripMenuItem;
    private ToolStripMenuItem zapytaniaDoStronySklepuToolStripMenuItem;

    public static string StateBSW
    {
      get
      {
        return Form1.stateBSW;
      }
      set
      {
        Form1.stateBSW = value;
      }
    }

    public static int TypeBSWDoc
    {
      get
      {
        return Form1.typeBSWDoc;
      }
      set
      {
        Form1.typeBSWDoc = value;
      }
    }

    public static AppUser EmoUser
    {
      get
      {
        return Form1.emoUser;
      }
      set
      {
        Form1.emoUser = value;
      }
    }

    /// <summary>
    /// Maps a command enum value to its command-line keyword. Produkty returns the literal "setup",
    /// and each other listed case returns whatever tE1kD1vbB gives for its constant integer
    /// argument. Any value not listed falls to default and yields an empty string.
    /// </summary>
    public static string GetPolecenie(Form1.parametryLiniiPolecen.Polecenia polecenia)
    {
      switch (polecenia)
      {
        case Form1.parametryLiniiPolecen.Polecenia.Produkty:
          return "setup";
        case Form1.parametryLiniiPolecen.Polecenia.Stany:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1973477535 >> 6 ^ -30839379);
        case Form1.parametryLiniiPolecen.Polecenia.Zamówienia:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1163167474 + -512728270) ^ 650443770);
        case Form1.parametryLiniiPolecen.Polecenia.Statusy:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1130210026)) ^ 1130214172);
        case Form1.parametryLiniiPolecen.Polecenia.Flagi:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1083950369 - -468976713) ^ 1552931682);
        case Form1.parametryLiniiPolecen.Polecenia.Cechy:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1227706338)) ^ -1227709944);
        case Form1.parametryLiniiPolecen.Polecenia.FakturyImport:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1542349071 ^ 2092811747 ^ -659797706);
        case Form1.parametryLiniiPolecen.Polecenia.ParagonyImport:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1973477535 >> 6 ^ -30839233);
        case Form1.parametryLiniiPolecen.Polecenia.AllegroZamowienia:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1727017291 ^ -1727013673);
        case Form1.parametryLiniiPolecen.Polecenia.Faktury:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(9539476 >> 4 ^ 592497);
        case Form1.parametryLiniiPolecen.Polecenia.DocumentsAllegro:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1820334562 ^ 287907183 ^ -2108233237);
        case Form1.parametryLiniiPolecen.Polecenia.AllegroListyPrzewozowe:
          return SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-77273892 << 4 ^ -1236377856);
        // Unlisted enum values, including ones cast from integers outside the enum, end here and
        // give "".
        default:
          return "";
      }
    }

    /// <summary>
    /// Switches the form to another settings id. The order matters: the static SklepId must change
    /// before the lookups below, because GetFirmaId and GetName are passed Form1.SklepId rather
    /// than the parameter.
    /// </summary>
    public void SetUstawienieId(int _sklepID)
    {
      Form1.SklepId = _sklepID;
      this.OdpalUstawienia();
      // Runs before the connection string for the lookups is fetched.
      GetConnemoDB(10);
      string connStr = Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1897227631 >> 2 ^ 474303419), 10);
      // FirmaId and the display name are both read with the same connection string, so they
      // describe the same SklepId.
      Form1.FirmaId = ixraLio.ERP.baza.sklepy.GetFirmaId(Form1.SklepId, connStr);
      this.SklepKonfiguracja = ixraLio.ERP.baza.sklepy.GetName(Form1.SklepId, connStr);
      // Runs after SklepKonfiguracja has been assigned, so SetText sees the new name.
      this.SetText();
      this.GetTokenRefresh();
      // Sets the static Reload flag that the rejestry code reads.
      ixraLio.objekty.rejestry.Reload = true;
      // Only a positive id is written to the event log, so 0 or a negative id leaves the previous
      // IdUstawienia in place.
      if (_sklepID > 0)
        ixraLio.objekty.EventLog.IdUstawienia = _sklepID;
      // The licence is checked last, after the id, company and token have all been updated.
      this.IsLicense = this.CheckLicense().IsLicense;
    }

    /// <summary>
    /// checkWebConnection runs only when the engine's GetTokenRefresh returns true for the
    /// configured webserwis type; a false result returns without doing anything.
    /// </summary>
    public void GetTokenRefresh()
    {
      if (!ixraLio.Eksport.getEngine.GetTokenRefresh(this.uWebserwis.typWebserwisu))
        return;
      this.checkWebConnection();
    }

    /// <summary>
    /// Builds a new Licencja object on every call from a connection string, a second string, the
    /// static SklepId read at call time, and the given rejestry. Called before SetUstawienieId, it
    /// therefore uses whatever id was set last.
    /// </summary>
    internal static bralaVik.Rejestry.Helpers.Licencja uLicencjaModule(
      string rejestry)
    {
      return new bralaVik.Rejestry.Helpers.Licencja(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(747516902 ^ 747512070), 10), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1534972487 ^ -1534967991), Form1.SklepId, rejestry);
    }

    /// <summary>
    /// Because of the Conditional attribute, calls to this method are dropped when DEBUG is not
    /// defined, and isDebugging is never set by it.
    /// </summary>
    [Conditional("DEBUG")]
    private void CheckIsDebug()
    {
      this.isDebugging = true;
    }

    /// <summary>
    /// Returns true when the AppUsers table has at least one row. If opening the context or running
    /// the query throws, the error is logged and false is returned, so a failure reads the same as
    /// having no users.
    /// </summary>
    private bool CheckEnabledUser()
    {
      bool hasUsers = false;
      try
      {
        using (emow2s emow2s = new emow2s(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1377316944 ^ 1377313456), 10)))
        {
          if (emow2s.AppUsers.Count<AppUser>() > 0)
            hasUsers = true;
        }
      }
      catch (Exception ex)
      {
        this.evLog().WriteEntry("Błąd pobierania użytkowników: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
      }
      return hasUsers;
    }

    /// <summary>
    /// Returns the first AppUser whose UserName and Pwd both equal the arguments. It returns null
    /// when nothing matches or when the query throws; in the second case the error is written to
    /// the event log first.
    /// </summary>
    private AppUser GetLogin(string user, string pwd)
    {
      AppUser appUser = (AppUser) null;
      try
      {
        using (emow2s emow2s = new emow2s(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1756833575 ^ -1756837319), 10)))
        {
          // The predicate is built as an expression tree, so the provider can apply the filter
          // inside the query instead of loading every user.
          AppUser user1 = emow2s.AppUsers.Where<AppUser>((Expression<Func<AppUser, bool>>) (e => e.UserName == user && e.Pwd == pwd)).FirstOrDefault<AppUser>();
          if (user1 != null)
            appUser = user1;
        }
      }
      catch (Exception ex)
      {
        this.evLog().WriteEntry(string.Format("Błąd sprawdzania loginu: {0}", ex.Message), bralaVik.Helpers.New.EventType.Error);
      }
      return appUser;
    }

    /// <summary>
    /// Syncs the menu strip into AppMenus. Each item's key is the HashString of its control Name,
    /// so changing only an item's Text updates the stored row, while changing its Name creates a
    /// new row. Only top-level items and their direct drop-downs are visited; deeper submenus are
    /// not recorded.
    /// </summary>
    private void MakeMenu()
    {
      try
      {
        using (emow2s emow2s = new emow2s(Form1.GetConnStr(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1189319553 ^ 1189314913), 10)))
        {
          List<AppMenu> appMenuList = new List<AppMenu>();
          List<ViewModelAppMenuCheck> appMenuCheckList = new List<ViewModelAppMenuCheck>();
          // Loads every stored menu row into memory once, with IsExist set to false, so each item
          // below is matched against this list and not with its own query.
          List<ViewModelAppMenuCheck> storedMenus = emow2s.AppMenus.Select<AppMenu, ViewModelAppMenuCheck>((Expression<Func<AppMenu, ViewModelAppMenuCheck>>) (e => new ViewModelAppMenuCheck()
          {
            Id = e.Id,
            IsExist = false,
            Name = e.Name,
            Parent = e.Parent
          })).ToList<ViewModelAppMenuCheck>();
          // Top-level items whose Name is in this array are skipped together with all of their
          // drop-downs.
          string[] skippedItemNames = new string[1]
          {
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2074583609 ^ -275111485 ^ -1807904686)
          };
          foreach (ToolStripItem topMenuItem in this.menuStrip1.Items)
          {
            if (!((IEnumerable<string>) skippedItemNames).Contains<string>(topMenuItem.Name))
            {
              Form1.TopMenuItemScope menuItemScope = new Form1.TopMenuItemScope();
              // The hash of the item Name goes into the scope object, and the predicate at the
              // next step matches stored rows against it.
              menuItemScope.SK = ixraLio.objekty.AB.plik.HashString(topMenuItem.Name);
              ViewModelAppMenuCheck appMenuCheck = storedMenus.Where<ViewModelAppMenuCheck>(new Func<ViewModelAppMenuCheck, bool>(menuItemScope.IsStoredEntryOfItem)).FirstOrDefault<ViewModelAppMenuCheck>();
              // An item with no stored row becomes a new AppMenu keyed by its hash, with a fixed
              // Parent string that marks it as top level.
              if (appMenuCheck == null)
                appMenuList.Add(new AppMenu()
                {
                  Id = menuItemScope.SK,
                  Name = topMenuItem.Text,
                  Parent = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(16809506 ^ 16805354),
                  IsNewMenu = false
                });
              else
              {
                // An item already stored takes its current Text, so the later BulkUpdate refreshes
                // the saved name.
                appMenuCheck.IsExist = true;
                appMenuCheck.Name = topMenuItem.Text;
                appMenuCheckList.Add(appMenuCheck);
              }
              // The cast requires each top-level item to be a ToolStripMenuItem. Any other item
              // type throws, the outer catch logs it, and neither bulk write runs.
              foreach (ToolStripItem dropDownItem in ((ToolStripMenuItem) topMenuItem).DropDownItems)
              {
                Form1.DropDownItemScope dropDownItemScope = new Form1.DropDownItemScope();
                // Drop-down rows use their own Name hash as Id and the parent item's hash as
                // Parent, which links the two levels.
                dropDownItemScope.SK2 = ixraLio.objekty.AB.plik.HashString(dropDownItem.Name);
                ViewModelAppMenuCheck dropDownCheck = storedMenus.Where<ViewModelAppMenuCheck>(new Func<ViewModelAppMenuCheck, bool>(dropDownItemScope.IsStoredEntryOfDropDownItem)).FirstOrDefault<ViewModelAppMenuCheck>();
                if (dropDownCheck == null)
                  appMenuList.Add(new AppMenu()
                  {
                    Id = dropDownItemScope.SK2,
                    Name = dropDownItem.Text,
                    Parent = menuItemScope.SK,
                    IsNewMenu = false
                  });
                else
                {
                  dropDownCheck.IsExist = true;
                  dropDownCheck.Name = dropDownItem.Text;
                  appMenuCheckList.Add(dropDownCheck);
                }
              }
            }
          }
          // Example: two visited top items with four drop-downs each give ten entries; if seven
          // already exist, three are inserted here and seven are updated below.
          if (appMenuList.Count > 0)
            emow2s.BulkInsert<AppMenu>((IEnumerable<AppMenu>) appMenuList);
          // Only rows seen in this pass are updated, with Id, Name and Parent. Stored rows whose
          // item no longer exists on the menu are neither updated nor deleted.
          if (appMenuCheckList.Count > 0)
            emow2s.BulkUpdate<AppMenu>(appMenuCheckList.Select<ViewModelAppMenuCheck, AppMenu>((Func<ViewModelAppMenuCheck, AppMenu>) (McicCheck => new AppMenu()
            {
              Id = McicCheck.Id,
              Name = McicCheck.Name,
              Parent = McicCheck.Parent
            })));
        }
      }
      catch (Exception ex)
      {
        // Any failure during the read, the walk or either bulk write ends up here. The exception
        // message is logged and the method returns without rethrowing.
        this.evLog().WriteEntry(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(996798957 ^ 996794915), (object) ex.Message), bralaVik.Helpers.New.EventType.Error);
      }
    }
  }
}
