/*
 * Windows Forms dialog built on Telerik's RadForm for setting up a scheduled task. Its fields hold
 * the controls for the task name and description, Windows credentials, the update mode, order,
 * product, Allegro, invoice, customer, backup and warehouse options, and the repeat interval and
 * start date. The constructor stores the connection string and program id and pre-fills the start
 * date, the time unit and the current Windows account. On load, the form starts a background
 * worker that sets the time-unit text back on the UI thread, attaches tooltips, disables the
 * scheduler-settings group, and then runs the group-box and control setup steps in a fixed order.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.ServiceProcess;
using bralaVik.Rejestry;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik;
using System.Collections.Generic;
using bralaVik.Rejestry.Helpers;
using Globalne;

namespace wapro2sklep.Formatki.Harmonogram
{
    public partial class TaskScheduler : RadForm
    {
        /// <summary>
        /// Public settable references with no default, so they are null until a caller assigns them
        /// after construction.
        /// </summary>
        public EventLogHelper evLog { get; set; }
        public Produkty uProdukty { get; set; }
        public Allegro uAllegro { get; set; }
        /// <summary>
        /// Both lists are created empty with the form, so code reading them never meets null, even
        /// before anything has been added.
        /// </summary>
        public List<RadGroupBox> xGroupBoxList = new List<RadGroupBox>();
        public List<Control> xControlList = new List<Control>();

        public int SklepId { get; set; }
        /// <summary>
        /// Readonly, so it can be set only in the constructor and stays fixed for the form's
        /// lifetime.
        /// </summary>
        readonly string ConnStrEmo;
        /// <summary>
        /// Private auto-property, filled once from the constructor argument.
        /// </summary>
        private int IdProgramu { get; set; }
        /// <summary>
        /// Starts as Strings.Empty rather than null, so reads before a caller sets it get that
        /// value.
        /// </summary>
        public string Soft { get; set; } = Strings.Empty;
        /// <summary>
        /// Defaults to false, so a caller must set it to true explicitly for the form to be treated
        /// as new.
        /// </summary>
        public bool Nowy { get; set; } = false;
        public string OpcjeAktualizacji { get; set; } = string.Empty;
        /// <summary>
        /// TaskName and OpcjeAktualizacji default to string.Empty, so string operations on them do
        /// not fail on null before assignment.
        /// </summary>
        public string TaskName { get; set; } = string.Empty;
        public ListViewItem Lvi { get; set; }
        public string parametry { get; set; }

        /// <summary>
        /// Standard Windows Forms container for designer-created components, released when the form
        /// is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RadGroupBox gBConfiguration;
        private RadGroupBox gBTaskName;
        private RadLabel label1;
        private RadLabel lbUserPassword;
        private RadTextBox tBUserPassword;
        private RadTextBox tBUserWindows;
        private RadLabel lbUserWindows;
        private RadTextBox tBTaskName;
        private RadLabel lbTaskName;
        private RadRadioButton rBUpdateFast;
        private RadRadioButton rBUpdateIncremential;
        private RadRadioButton rBUpdateFull;
        private CheckBox cBGetWindowsUser;
        private RadGroupBox gBTaskParameters;
        private RadGroupBox gBOrdersConfig;
        private RadGroupBox gBOrderFlags;
        private RadGroupBox gBOrderStatuses;
        private RadGroupBox gBProductsConfiguration;
        private CheckBox cBOnlyModifiedByDate;
        private CheckBox cBOnlyModified;
        private RadGroupBox gBOrdersOrProdcuts;
        private RadRadioButton rBOrders;
        private RadRadioButton rBProducts;
        private CheckBox cBUpdateFullWithoutImage;
        private CheckBox cBHideNotUpdated;
        private CheckBox cBHideQuantityZero;
        private CheckBox cBOrdersStatus;
        private CheckBox cBUpdateOrderStatusByFlags;
        private RadGroupBox gBProductParameters;
        private CheckBox cBProductParameters;
        private RadGroupBox gBInvoiceOrReceipt;
        private CheckBox cBDownloadInvoices;
        private CheckBox cBDownloadReceipts;
        private RadRadioButton rBProductParameters;
        private RadRadioButton rBInvoiceOrReceipt;
        private CheckBox cBDownloadOrdersAllegrByUpdate;
        private CheckBox cBDownloadOrdersAllegro;
        private CheckBox cBDownloadOrders;
        private CheckBox cBUpdateOrders;
        private CheckBox cBAddSQLConn;
        /// <summary>
        /// Worker started from the Load handler; its DoWork runs off the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bWload;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar tSPBar;
        private ToolStripStatusLabel tSSLabel;
        private Button butZapisz;
        private Button butGeneruj;
        private RadGroupBox gBProductsModified;
        private RadGroupBox gBUpdateMethods;
        private RadTextBox tBTaskDescription;
        private RadLabel lbTaskDescription;
        private RadRadioButton rBSendInvoicesFromSubiekt;
        private RadGroupBox gBSendInvoicesFromSubiekt;
        private CheckBox cbSendInvoicesFromSubiekt;
        private RadGroupBox gBTaskSchedulerSettings;
        private RadLabel lBRepeatTaskStopIfLongerThan;
        private CheckBox cBAddTaskSchedulerAdditionalSettings;
        /// <summary>
        /// Numeric value and unit that the tooltips describe as the repeat interval, for example 2
        /// with the day unit.
        /// </summary>
        private NumericUpDown nUTimeValue;
        private ComboBox cBTimeUnit;
        /// <summary>
        /// Set to the current date and time in the constructor; a separate picker exists for the
        /// time-only part.
        /// </summary>
        private DateTimePicker dateTimePicker;
        private RadLabel lbDateTaskSchedulerStart;
        private DateTimePicker dateTimePickerTimeOnly;
        private RadGroupBox gBBackupDatabase;
        private CheckBox cBBackupDatabase;
        private CheckBox cBOpcjeAktualizacji;
        private RadRadioButton rBBackupDatabase;
        private RadRadioButton rBAllegro;
        private RadGroupBox gBAllegro;
        private CheckBox cBAllegroStany;
        private CheckBox cBAllegroOferta;
        private CheckBox cbAllegroPrzyrostowa;
        private CheckBox cbAllegroCeny;
        private CheckBox cBAddOnlyNewProducts;
        /// <summary>
        /// Theme component fields; their presence alone does not select a theme for the form.
        /// </summary>
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private RadGroupBox gBUpdateOrders;
        private CheckBox cBUpdateOrdersOnlyPackage;
        private CheckBox cBUpdateOrdersOnlyFlag;
        private CheckBox cBUpdateOrdersOnlyPayment;
        private CheckBox cBDownloadOrdersWithoutPaymentTransaction;
        private RadRadioButton rBSendWarehousesQuantity;
        private RadGroupBox gBSendWarehousesQuantity;
        private CheckBox cBSendWarehousesQuantity;
        private RadGroupBox gBProductsImportConfiguration;
        private CheckBox cBProductsImport;
        private RadRadioButton rBProductsImport;
        private RadGroupBox gBCustomers;
        private CheckBox cBKlientEksport;
        private CheckBox cBKlientImport;
        private RadRadioButton rBCustomers;
        private CheckBox cbSendInvoicesFromSubiektOnlyReceiptEmail;
        private CheckBox cbSendInvoicesFromSubiektOnlyInvoiceEmail;
        private CheckBox cbSendInvoicesFromSubiektOnlyReceipt;
        private CheckBox cbSendInvoicesFromSubiektOnlyInvoice;
        private RadGroupBox gBOrdersAllegro;
        private CheckBox cbAllegroSprawdzanieAukcji;
        private CheckBox cbAllegroWznawianieOferty;
        private CheckBox cbAllegroPorownywanie;
        private CheckBox cbAllegroTylkoRoznica;
        private CheckBox cBEncodeSQLConn;
        private RadRadioButton rBDownloadProducts;
        private RadGroupBox gBDownloadProducts;
        private CheckBox cBDownloadProductsConfig;

        /// <summary>
        /// Takes the connection string and program id, which can only be supplied here because
        /// ConnStrEmo is readonly.
        /// </summary>
        public TaskScheduler(string connStrEmo, int idProgramu)
        {
            // Must run first: it creates the controls that the next lines write to, and touching
            // them earlier would throw a NullReferenceException.
            InitializeComponent();
            ConnStrEmo = connStrEmo;
            IdProgramu = idProgramu;
            // DateTime.Now is local time, including the time of day, so the picker opens on the
            // moment the form is built.
            dateTimePicker.Value = DateTime.Now;
            // The Load worker sets the same value again through SelectedText, so the combo box
            // gets the default twice.
            cBTimeUnit.SelectedValue = Strings.DzienArray; // Ustaw domyślną wartość w ComboBox
            // Pre-fills the user box with the account running the program, in the form
            // MACHINE\User or DOMAIN\User. The user can overwrite it.
            tBUserWindows.Text = WindowsIdentity.GetCurrent().Name;            
        }

        /// <summary>
        /// Runs once, when the form is first shown, after the constructor has already filled in its
        /// defaults.
        /// </summary>
        private void TaskScheduler_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync returns at once, so the steps below do not wait for the worker.
            // Calling it again while the worker is still busy would throw an
            // InvalidOperationException.
            bWload.RunWorkerAsync();
            ToolTips();
            AddGroupBoxes();
            AddControls();
            // Runs last, after the group boxes and controls have been gathered, so it acts on the
            // result of the two calls above.
            DeactivateGroupBoxes();
        }

        /// <summary>
        /// Runs on a thread-pool thread, where touching cBTimeUnit directly would be a cross-thread
        /// call. Invoke queues the lambda on the UI thread and blocks the worker until it has run.
        /// Because the UI thread is busy inside the Load handler, the lambda runs once that thread
        /// next processes messages, normally after Load has finished.
        /// </summary>
        private void bWload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            cBTimeUnit.Invoke((MethodInvoker)(() => cBTimeUnit.SelectedText = Strings.DzienArray));
        }

        /// <summary>
        /// Uses a single ToolTip instance for every control. Each SetToolTip call binds text to one
        /// control and replaces any text set earlier for that control. Two-part texts are joined
        /// with Environment.NewLine, so "A" + NewLine + "B" shows as two lines. Where the join adds
        /// spaces around NewLine, the second line starts with a space.
        /// </summary>
        private void ToolTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(tBTaskName, $"{Strings.TipTytulOferty}{Environment.NewLine}{Strings.TipMaksimum48Znakidiakrytyki}");
            toolTip.SetToolTip(lbTaskName, $"{Strings.NAZWATYTUŁUOFERTY}{Environment.NewLine}{Strings.Maksimum48Znakidiakrytyki}");
            toolTip.SetToolTip(tBUserWindows, $"{Strings.TipPodajNazweUzytkownika}{Environment.NewLine}{Strings.TipAdministratorLubNazwaUzytkownikaSystemu}");
            toolTip.SetToolTip(lbUserWindows, $"{Strings.Podajnazweużytkownikasystemu}{Environment.NewLine}{Strings.Administratorlubnazwauzytkownikasystemu}");
            toolTip.SetToolTip(tBUserPassword, Strings.TipHasloUzytkownikaWindows);
            toolTip.SetToolTip(lbUserPassword, Strings.HasłoużytkownikaWindows);
            // Joined with a plain space rather than a new line, so both parts show on one line.
            toolTip.SetToolTip(cBGetWindowsUser, $"{Strings.TipUżyjBieżącegoUżytkownikaWindows} {Strings.TipzaznaczpoleMożeszrecznieustawićużytkownika}");
            // Built from five parts, with the InitialCatalog text in the middle between the prefix
            // and the path wording.
            toolTip.SetToolTip(cBAddSQLConn, $"{Strings.TipDodaj} {Strings.InitialCatalog} {Strings.TipDlakonektoraSQLŁącznieznazwą}{Strings.TipŚciężki}{Strings.TipkatalogemSkładowymSQL}");
            // Same layout as the tooltip above, but with extra spaces around the path part.
            toolTip.SetToolTip(cBEncodeSQLConn, $"{Strings.TipDodajzaszyfrowany} {Strings.InitialCatalog} {Strings.TipDlakonektoraSQLŁącznieznazwą} {Strings.TipŚciężki}{Strings.TipkatalogemSkładowymSQL}");
            toolTip.SetToolTip(rBProducts, Strings.TipWybierajeśliChceszWysyłaćProduktyLubZamówieniaJednocześnie);
            toolTip.SetToolTip(rBOrders, Strings.TipWybierajeśliChceszWysyłaćZamówienia);
            toolTip.SetToolTip(rBInvoiceOrReceipt, $"{Strings.TipWybierajeśliChceszWysyłaćFakturyLubParagony}{Environment.NewLine}{Strings.TipMożnaZaznaczyćTylkoJednąOpcjęRównieżZestandebyfabrykęAktualizacjiZamówieńGłówneinformacjeWBieguFabryka}");
            toolTip.SetToolTip(rBProductParameters, Strings.TipWybierajeśliChceszAktualizowaćParametryProduktów);
            toolTip.SetToolTip(rBAllegro, Strings.TipWybierajeśliChceszWysyłaćOfertyNaAllegro);
            toolTip.SetToolTip(rBSendWarehousesQuantity, $"{Strings.TipWybierajeśliChceszpobraćZamówieniaBezPłatnościITransakcji}{Environment.NewLine}{Strings.TipdajparametrProgramuPodłączenieNumerRoboczyWarehouse}");
            toolTip.SetToolTip(rBUpdateFull, Strings.TipPobierzidodaj);
            toolTip.SetToolTip(rBUpdateIncremential, Strings.TipAktualizuje);
            toolTip.SetToolTip(rBUpdateFast, Strings.TipSzybka);
            toolTip.SetToolTip(cBOnlyModified, Strings.TipWybierajeśliProduktChceszjednorazowoAktualizowaćWszystkieProduktyZmodyfikowanePoOstatniejAktulizacji);
            toolTip.SetToolTip(cBOnlyModifiedByDate, Strings.TipWybierajeśliProduktChceszaktualizowaćProduktyZmodyfikowanePoDacieUstawionejWPicker); 
           toolTip.SetToolTip(cBUpdateFullWithoutImage, $"{Strings.TipUsuwanieIObrazkaZDokumentuUżycieSzybsząWersjaOznaczaużycieFunkcjiPobierzIAktualizujIgnorowanieObrazków}{Environment.NewLine}{Strings.TipOstrożnieNiezaznaczenieCałkowiciePrzerwieWznawianieWiadomościIPowrótIstnieniewDodatkowymSzybkiejWersji}");
            toolTip.SetToolTip(cBHideNotUpdated, $"{Strings.Ukryj} {Strings.TipProduktyNieistniejąceWŹródle} {Environment.NewLine} {Strings.TipTaOpcjaUkrywaProduktyKtóreNiemarusnołkowsDoŹródła}");
            toolTip.SetToolTip(cBHideQuantityZero, $"{Strings.TipUkryjProduktyZeStanemAktualnym230} {Environment.NewLine} {Strings.TipBędzieonCurrentFunkcjaWersjowaniaProdajTrzpieniowąBędziesprzedającyagendaLogikaPodłączenieWarehouseQuantity}");
            toolTip.SetToolTip(cBAddOnlyNewProducts, $"{Strings.TipDodajPonadtorsullepobierzTylkoNowecaptureProductsAktualizujIgnorowanieObrazeków} {Environment.NewLine} {Strings.TipKompletniewynikuSłużyDodawaniuŚrednioKrajowyWrócWysłaniuDotychczasNatomiastSklepiarzskiererGwarantujemyInformatyczny}");
            toolTip.SetToolTip(cBDownloadOrders, Strings.TipPobieraZamówieniaZkolizja);
            toolTip.SetToolTip(cBUpdateOrders, $"{Strings.TipAktualizacjaZamówień}{Environment.NewLine}{Strings.TipObecnieTylkoWyślePłatność}");
            toolTip.SetToolTip(cBDownloadOrdersAllegro, Strings.TipBezProduktuPobieranyzAllegro);
            toolTip.SetToolTip(cBDownloadOrdersAllegrByUpdate, $"{Strings.TipDostępnetylkoGdyAktualizujm}{Environment.NewLine}{Strings.TipPobieraZamowieniaAllegroPrzyAktualizacji}");
            toolTip.SetToolTip(cBUpdateOrderStatusByFlags, Strings.TipAktualizacjaZamówieniaWZależności);
            toolTip.SetToolTip(cBOrdersStatus, Strings.TipAktualizacjaStatusów);
            toolTip.SetToolTip(cBUpdateOrdersOnlyPayment, "");
            toolTip.SetToolTip(cBUpdateOrdersOnlyPackage, " ");
            toolTip.SetToolTip(cBUpdateOrdersOnlyFlag, "");
            toolTip.SetToolTip(cBDownloadOrdersWithoutPaymentTransaction, Strings.TipPobierająceZamówieniaBEZPłatności);
            toolTip.SetToolTip(cBDownloadReceipts, Strings.TipPobieraParagonyZBaza);
            toolTip.SetToolTip(cBDownloadInvoices, Strings.TipPobieraFakturyUżywajZFunkcjiNalbErpSklepu);
            toolTip.SetToolTip(gBInvoiceOrReceipt, $"{Strings.TipPobieraFakturyLubParagony} {Environment.NewLine} {Strings.TipTylkoJednaOpcjaPobieraniaIekstraFunkcjonalnośćngSpecjalnieOdpowiedniaGdyŻWiadomościJakoWięcejTenSilnikOtoż}");
            toolTip.SetToolTip(cBProductParameters, $"{Strings.TipParametryFilmMechanikaPozostawidejneSystemdostepSsModel}{Environment.NewLine}{Strings.ParametryParametryfiltrdostepSECONDERROREdytuj}");
            toolTip.SetToolTip(gBProductParameters, Strings.TipParametrycharakterystykaFThisdostepOKACTIVEParamProdukty);
            toolTip.SetToolTip(gBCustomers, Strings.TipKlientdostepSECMURAcustomerSelect);
            toolTip.SetToolTip(cBKlientEksport, Strings.TipKlientdostepGROUPEksportklikDirekcjaskladFilterZnajdzcelowa);
            toolTip.SetToolTip(cBKlientImport, $"{Strings.TipKlientadostepGroupDfsImportFilterbuyerActionfilter}{Environment.NewLine}{Strings.KlientdanegoklientKlientdostepniewolnywspomninezDŻ}");
            toolTip.SetToolTip(gBProductsImportConfiguration, Strings.TipProduktimportującakonfiguracja);
            toolTip.SetToolTip(cBProductsImport, Strings.TipProduktyimportDostępSECCODEDetailedimport);
            toolTip.SetToolTip(gBSendInvoicesFromSubiekt, Strings.TipBarwnaWysyłaniezSubiektAPI);
            toolTip.SetToolTip(cbSendInvoicesFromSubiekt, $"{Strings.TipDokumentySprzedażowewysyłaniezSubiektAPIUwaga} {Environment.NewLine} {Strings.TipJednoczesneReutilizowanie}");
            toolTip.SetToolTip(cbSendInvoicesFromSubiektOnlyInvoice, Strings.TipBarwnaProduktyImportSQL);
            toolTip.SetToolTip(cbSendInvoicesFromSubiektOnlyReceipt, $"{Strings.Swińskie} {Environment.NewLine} {Strings.TipTrójobrazowe}");
            toolTip.SetToolTip(cbSendInvoicesFromSubiektOnlyInvoiceEmail, Strings.TipTylkoKatalogiWysyłajZFakturPodkatalogiNazwisko);
            toolTip.SetToolTip(cbSendInvoicesFromSubiektOnlyReceiptEmail, $"{Strings.TipKatalogDoWysyłacParagony} {Environment.NewLine} {Strings.TipTylkoPodkatalogiZWysyłającyrecieptyńskiegoreczneGwarancja}");
            // Placed among the tooltip calls, so the scheduler-settings group starts disabled
            // every time the form loads, whatever the designer set. A disabled container also
            // disables every control inside it.
            gBTaskSchedulerSettings.Enabled = false;
            toolTip.SetToolTip(tBTaskDescription, $"{Strings.TipOpisObrazTaku} {Environment.NewLine} {Strings.Maksimum48Znakidiakrytyki}");
            toolTip.SetToolTip(lbTaskDescription, $"{Strings.Opiszadania} {Environment.NewLine} {Strings.Maksimum48Znakidiakrytyki}");
            // The repeat-interval label, value box and unit combo each get their own two-line text
            // describing the repeat behaviour.
            toolTip.SetToolTip(lBRepeatTaskStopIfLongerThan, $"{Strings.TipPowtarzajzadanieKAŻDYTykacZkt}{Environment.NewLine}{Strings.TipJeżelizadanie}");
            toolTip.SetToolTip(nUTimeValue, $"{Strings.TipWartośćLiczącychtKAŻDYSzczególnieSzczególnieKurzWprowadźJeżelizadanikoBędzieWykonywaneCo127GodzinTy}{Environment.NewLine}{Strings.Powtarzajzadaniekażdyzktnadłuższyniżzakres}");
            toolTip.SetToolTip(cBTimeUnit, $"{Strings.TipWartośćJakimiCoBędąWprowadzoneWartościWgOpcjonalności}{Environment.NewLine}{Strings.ZadanieBędziepowtarzanekażdyzktnadłuższyniżNiem}");
            toolTip.SetToolTip(gBBackupDatabase, Strings.TipKopiaPostnaEbookaPozostałaBaza);
            toolTip.SetToolTip(cBBackupDatabase, Strings.TipWkonfiguracjiAktualizacjiE4biał);
            toolTip.SetToolTip(cbAllegroCeny, Strings.TipWybierajeśliChceszWysyłaćCenyZBazyDoAllegro);
            toolTip.SetToolTip(cBAllegroStany, Strings.TipWybierajeśliChceszWysyłaćStanyZBazyDoAllegro);
            toolTip.SetToolTip(cBAllegroOferta, Strings.TipWybierajeśliChceszWysyłaćOfertyNaAllegro);
            toolTip.SetToolTip(cbAllegroPrzyrostowa, Strings.TipWysyłajOpisProduktowBezNadpisywaniaReferencja);
            toolTip.SetToolTip(cbAllegroPorownywanie, $"{Strings.TipWysyłajKolejnościProduktówW} {Environment.NewLine} {Strings.TipWysłanieProduktówNaInformacyjnyRodzajuAllegroOdkładaPodpunktyBandytów}");
            toolTip.SetToolTip(cbAllegroWznawianieOferty, Strings.TipAktualizacjaWysłanejGałęziOferta);
            toolTip.SetToolTip(cbAllegroSprawdzanieAukcji, Strings.TipSprawdzCzyJestWysłanaOczowieofertAllegro);
            toolTip.SetToolTip(gBSendWarehousesQuantity, $"{Strings.TipPobierzOBeta}{Environment.NewLine}{Strings.TipWymagaParametruProgram}");
            toolTip.SetToolTip(cBSendWarehousesQuantity, $"{Strings.TipPobierajOBeta}{Environment.NewLine}{Strings.TipBezPłatnościITransakcji}");
            toolTip.SetToolTip(gBDownloadProducts, Strings.TipPobierajEPObfioletKrucjata);
            // Last binding. Because ToolTips runs before AddGroupBoxes and AddControls in Load,
            // every tooltip is in place before those steps run.
            toolTip.SetToolTip(cBDownloadProductsConfig, Strings.TipPobierajITunesKonfiguracjaKreacjaKonstrukcjaZMarketów);
        }
    }
}
