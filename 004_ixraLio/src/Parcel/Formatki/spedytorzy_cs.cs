/*
 * Lets the user configure one shipping carrier, chosen by Key, together with the sender details
 * and the default shipment template and label. On load, carrier pages that do not match Key are
 * removed, input fields are built on the selected page from the static field lists, and the two
 * default-setting drop-downs are bound. The save handlers copy field values into uDelivery and
 * persist them. The check handler stores the chosen carrier in prefixCurrier and starts bwCheck,
 * whose worker tests the connection, saves any returned auth and inserts new delivery types. The
 * outcome is passed through the shared result field to the completion handler, which reports it.
 * Key, uDelivery and evLog must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ixraLio.Parcel.model;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;

namespace ixraLio.Parcel.Formatki
{
    public partial class spedytorzy_cs : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Passed to the carrier's connection check as ConfigParcel.IsDebug.
        /// </summary>
        public bool EnableDebug { get; set; }

        /// <summary>
        /// Handed to UniversalControl.MakeField whenever fields are built for a page.
        /// </summary>
        public EventLogHelper evLog { get; set; }
        /// <summary>
        /// Set only by the constructor and used for the delivery-type list, the ConfigParcel of a
        /// connection check, and the ModelPackage database context.
        /// </summary>
        private readonly string ConnStrEmo = string.Empty;

        /// <summary>
        /// Field definitions for each carrier page, grouped by Key. A page is kept and filled only
        /// when an entry's Parcel equals the page Text exactly. The Apaczka and Furgonetka entries
        /// have two fields each and no sandbox check box.
        /// </summary>
        private List<UniversalControl.ParcelControl> ParcelControls = new List<UniversalControl.ParcelControl>()
    {
        //DPD
        new() {Key = 2,Parcel = "DPD", Name = "DPD_UserName" , Decription = "Login"} ,
        new() {Key = 2, Parcel = "DPD", Name = "DPD_Pwd" , Decription = "Hasło", Maskuj = true} ,
        new() {Key = 2, Parcel = "DPD", Name = "DPD_UserID" , Decription = "Master FID"} ,
        new() { Key = 2, Parcel = "DPD" , Name = "DPD_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //DHL
        new() {Key = 1, Parcel = "DHL" , Name = "DHL_UserName" , Decription = "Login"} ,
        new() {Key = 1, Parcel = "DHL" , Name = "DHL_Pwd" , Decription = "Hasło" , Maskuj = true } ,
        new() {Key = 1, Parcel = "DHL" , Name = "DHL_UserID" , Decription = "Numer. klienta SAP"} ,
        new() { Key = 1, Parcel = "DHL" , Name = "DHL_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //Mellera
        new() { Key = 3, Parcel = "Mellera", Name = "Mellera_API", Decription = "KluczAPI", Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Multi } ,
        new() { Key = 3, Parcel = "Mellera" , Name = "Mellera_UserID" , Decription = "ID organizacji"},
        new() { Key = 3, Parcel = "Mellera", Name = "Mellera_UserID2", Decription = "Numer klienta z umowy kurierskiej",ToolTip = "(nr Trucker)"} ,
        new() { Key = 3, Parcel = "Mellera" , Name = "Mellera_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //Poczta Polska
        new() { Key = 4, Parcel = "Poczta Polska" , Name = "Poczta_UserName" , Decription = "Użytkownik",} ,
        new() { Key = 4, Parcel = "Poczta Polska" , Name = "Poczta_Pwd" , Decription = "Hasło",Maskuj = true} ,
        new() { Key = 4, Parcel = "Poczta Polska" , Name = "Poczta_UserID", Decription = "Nazwa urzędu pocztowego",ToolTip = "Nazwę urzędu można znależć nazwę na stronie https://placowki.poczta-polska.pl/"} ,
        new() { Key = 4, Parcel = "Poczta Polska" , Name = "Poczta_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //GLS
        new() { Key = 5, Parcel = "GLS", Name = "GLS_UserName", Decription = "Użytkownik" } ,
        new() { Key = 5, Parcel = "GLS" , Name = "GLS_Pwd" , Decription = "Hasło",Maskuj = true} ,
        new() { Key = 5, Parcel = "GLS" , Name = "GLS_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //CYVANO
        new() { Key = 6, Parcel = "CYVANO", Name = "CYVANO_UserName", Decription = "Użytkownik" } ,
        new() { Key = 6, Parcel = "CYVANO" , Name = "CYVANO_Pwd" , Decription = "Hasło",Maskuj = true} ,
        new() { Key = 6, Parcel = "CYVANO" , Name = "CYVANO_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //ORLEN paczka
        new() { Key = 7, Parcel = "Orlen Paczka", Name = "OrlenPaczka_UserName", Decription = "PartnerId" } ,
        new() { Key = 7, Parcel = "Orlen Paczka" , Name = "OrlenPaczka_Pwd" , Decription = "PartnerKey",Maskuj = true} ,
        new() { Key = 7, Parcel = "Orlen Paczka" , Name = "OrlenPaczka_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //GEIS
        new() { Key = 8, Parcel = "GEIS" , Name = "GEIS_UserID" , Decription = "Customer Code"} ,
        new() { Key = 8, Parcel = "GEIS" , Name = "GEIS_API", Decription = "Klucz API", Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Multi  } ,
        new() { Key = 8, Parcel = "GEIS" , Name = "GEIS_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,

        //Fedex
        new() {Key = 9, Parcel = "Fedex", Name = "Fedex_UserID2", Decription = "Konto" }  ,
        new() {Key = 9 , Parcel = "Fedex" , Name = "Fedex_UserName", Decription = "Klucz interfejsu API"} ,
        new() {Key = 9, Parcel = "Fedex" ,Name = "Fedex_Pwd", Decription = "Klucz tajny" , Maskuj = true} ,
        new() { Key = 9, Parcel = "Fedex", Name = "Fedex_API", Decription = "Klucz dostępu", Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Multi  ,IsReadOnly = true} ,
        new() { Key = 9, Parcel = "Fedex", Name = "Fedex_UserID", Decription = "Okres ważności klucza dostępu",IsReadOnly = true } ,
        new() { Key = 9, Parcel = "Fedex" , Name = "Fedex_Sandbox" , Decription = "SandBox (tryb testowy)" , Rodzaj = formatki.DaneDystrybutorow.RodzajKontrolki.Check } ,
        
        //Apaczka
        new() { Key = 10, Parcel = "Apaczka" , Name = "Apaczka_UserName" , Decription = "Identyfikator aplikacji (AppId)"} ,
        new() { Key = 10, Parcel = "Apaczka" , Name = "Apaczka_Pwd" , Decription = "Klucz tajny (AppSecret)" , Maskuj = true} ,

        //Furgonetka
        new() { Key = 11, Parcel = "Furgonetka" , Name = "Furgonetka_UserName" , Decription = "Identyfikator klienta (ClientId)"} ,
        new() { Key = 11, Parcel = "Furgonetka" , Name = "Furgonetka_Pwd" , Decription = "Klucz tajny (ClientSecret)" , Maskuj = true} ,
    };

        /// <summary>
        /// Sender fields with no Key, so they are reached only through the Parcel-only lookup in
        /// the page-change handler. Every entry except the apartment number is marked IsRequired,
        /// which drives the validation in but_Click3.
        /// </summary>
        private List<UniversalControl.ParcelControl> ParcelControlsSender = new()
    {
        new() {Parcel = "Wysyłający", Name = "Shipper_name" , Decription = "Nazwa", IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_contactPerson" , Decription = "Osoba odpowiedzialna" , IsRequired = true } ,
        new() {Parcel = "Wysyłający", Name = "Shipper_street" , Decription = "Ulica" , IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_houseNumber" , Decription = "Numer domu", IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_apartmentNumber" , Decription = "Numer mieszkania"} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_city" , Decription = "Miasto" , IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_postalCode" , Decription = "Kod pocztowy",IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_country" , Decription = "Kraj (ISO)", IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_contactPhone" , Decription = "Telefon",IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_contactEmail" , Decription = "E-mail",IsRequired = true} ,
        new() {Parcel = "Wysyłający", Name = "Shipper_AccountNr" , Decription = "Numer konta bankowego", IsRequired = true} 
    };

        /// <summary>
        /// Carrier number compared with ParcelControls.Key and with the integer Currier of delivery
        /// types and labels; for example, 5 keeps only the GLS page.
        /// </summary>
        public int Key { get; set; }

        /// <summary>
        /// Read and written by every handler here and dereferenced unconditionally in the load
        /// handler, so it must be assigned before the form is shown.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Delivery uDelivery { get; set; }

        /// <summary>
        /// InitializeComponent runs first, so all designer controls exist before the connection
        /// string is stored.
        /// </summary>
        public spedytorzy_cs(string connStrEmo)
        {
            InitializeComponent();
            ConnStrEmo = connStrEmo;
        }

        /// <summary>
        /// Defaults to DPD, but but_Click2 overwrites it from the selected page's text before each
        /// background check, and the worker reads it from there.
        /// </summary>
        private Shipping.CurrierPrefix prefixCurrier { get; set; } =
            new Shipping.CurrierPrefix() { Currier = Shipping.Curriers.DPD, Prefix = "DPD_" };
        /// <summary>
        /// Shared between the worker, which replaces or amends it, and the completion handler,
        /// which reads it on the UI thread.
        /// </summary>
        private OutputParcel result = new OutputParcel();

        /// <summary>
        /// Prunes the navigation pages to the configured carrier, builds that carrier's fields and
        /// binds the default template and label lists.
        /// </summary>
        private void spedytorzy_cs_Load(object sender, EventArgs e)
        {

            //Load paczek
            var pagesRemove = new List<Telerik.WinControls.UI.RadPageViewPage>();

            // Pages to drop are only collected in this loop and removed in the next one, so the
            // Pages collection is not changed while it is being enumerated.
            foreach (var page in rNVSpedytorzy.Pages)
            {
                // The sender, shipment and default-settings pages are always kept whatever Key is.
                if (new[] { "Wysyłający", "Przesyłka", "Ustawienia domyślne" }.Contains(page.Text))
                    continue;
                // A carrier page survives only if some definition has this form's Key and the
                // page's text; with Key 9 only "Fedex" passes.
                if (ParcelControls.Where(a=>a.Key == Key && a.Parcel == page.Text).Count() > 0)
                {
                    // If several pages matched, the last one in page order would end up selected.
                    rNVSpedytorzy.SelectedPage = page;
                }
                else
                {
                    pagesRemove.Add(page);
                }
            }

            foreach (var page in pagesRemove)
            {
                rNVSpedytorzy.Pages.Remove(page);
            }

            var selectPage = rNVSpedytorzy.SelectedPage;

            // The default-settings page has its controls from the designer, so fields are built
            // only for other pages.
            if (selectPage.Text != "Ustawienia domyślne")
            {
                // Filtered by both Key and page text, so the sender page gets no fields here and
                // is built later by the page-change handler.
                var filds = ParcelControls.Where(a=>a.Key == Key && a.Parcel == selectPage.Text).ToList();

                if (filds.Count > 0)
                {
                    // Save goes to but_Click and the connection-check button to but_Click2,
                    // because withCheckButton is true for carrier pages.
                    UniversalControl.MakeField(selectPage, filds, but_Click, but_Click2, windows8Theme1.ThemeName, uDelivery, evLog: evLog, withCheckButton: true);
                }
            }

            //Load settings
            cbTemplate.DataSource = Shipping.DeliveryTypes(ConnStrEmo).Where(a => (int)a.Currier == Key).ToList();
            cbTemplate.DisplayMember = "Name";
            cbTemplate.ValueMember = "Id";
            // Set after DataSource and ValueMember, so the stored template id is matched against
            // the Id of the bound delivery types of this carrier.
            cbTemplate.SelectedValue = uDelivery.ShippingDefaultTemplate;

            // Labels are filtered by the same Key and selected by their TypeLabel value.
            cbLabels.DataSource = Shipping.GetLabels().Where(a=> (int)a.Currier == Key).ToList();
            cbLabels.DisplayMember = "Name";
            cbLabels.ValueMember = "TypeLabel";
            cbLabels.SelectedValue = uDelivery.ShippingDefaultLabel;
        }

    /// <summary>
    /// Copies the selected page's field values into uDelivery and confirms. It does no
    /// required-field check, unlike but_Click3.
    /// </summary>
    private void but_Click(object? sender, EventArgs e)
        {
            UniversalControl.UpdatePole(rNVSpedytorzy.SelectedPage, uDelivery);
            MessageBox.Show(this, "Dane zostały zapisane", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Field values are copied first so the check uses what is currently typed. The carrier is
        /// resolved from the page text and the spinner is shown over that page before the worker
        /// starts.
        /// </summary>
        private void but_Click2(object? sender, EventArgs e)
        {

            UniversalControl.UpdatePole(rNVSpedytorzy.SelectedPage, uDelivery);
            radWaitingBar1.AssociatedControl = rNVSpedytorzy.SelectedPage;
            prefixCurrier = Shipping.ChooseCurrier(rNVSpedytorzy.SelectedPage.Text);
            radWaitingBar1.StartWaiting();
            bwCheck.RunWorkerAsync();
        }

        /// <summary>
        /// Save handler for the sender page. The data is saved before validation, so incomplete
        /// values are still stored.
        /// </summary>
        private void but_Click3(object sender, EventArgs e)
        {
            UniversalControl.UpdatePole(rNVSpedytorzy.SelectedPage, uDelivery);
            uDelivery.Save();

            //sprawdzanie czy pola wymagane zostały uzupełnione 

            bool goTo = true;
            var button = (Telerik.WinControls.UI.RadButton)sender;
            // Required fields are looked up by the clicked button's Name, so only definitions
            // whose Parcel equals that name are validated.
            var group = button.Name;
            foreach (var pole in ParcelControlsSender.Where(a=> a.Parcel == group && a.IsRequired))
            {
                var v = uDelivery.GetValue(pole.Name);
                // A missing value and an empty string both count as unfilled; one error box is
                // shown for each such field.
                if(v == null || string.IsNullOrEmpty(v.ToString()))
                {
                    goTo = false;
                    MessageBox.Show($"Proszę uzupełnił pole:{pole.Decription}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            // The success message appears only when no required field was empty.
            if (goTo)
                MessageBox.Show(this, "Dane zostały zapisane", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Rebuilds the fields of the newly selected page, except on the default-settings page.
        /// </summary>
        private void rNVSpedytorzy_SelectedPageChanged(object sender, EventArgs e)
        {
            if (sender is Telerik.WinControls.UI.RadNavigationView rad)
            {
                var selectPage = rad.SelectedPage;
                if (selectPage.Text != "Ustawienia domyślne")
                {
                    bool exists = true;
                    // No Key filter here, because the load handler has already removed pages of
                    // other carriers.
                    var filds = ParcelControls.Where(a=> a.Parcel == selectPage.Text).ToList();
                    if (filds.Count == 0)
                    {
                        // The fallback to sender definitions marks the page as non-carrier, which
                        // switches the save handler and hides the check button.
                        filds = ParcelControlsSender.Where(a=> a.Parcel == selectPage.Text).ToList();
                        exists = false;
                    }

                    if (filds.Count > 0)
                    {
                        // Carrier pages save through but_Click and get a check button; the sender
                        // page saves through but_Click3 with validation.
                        UniversalControl.MakeField(selectPage, filds, exists ? but_Click : but_Click3, but_Click2, windows8Theme1.ThemeName, uDelivery, evLog: evLog , withCheckButton : exists);
                    }
                    else
                    {
                        // Pages with no definitions, such as the shipment page, get a read-only
                        // notice in place of any existing controls.
                        selectPage.Controls.Clear();
                        var text = new TextBox();
                        text.Text = "Dystrybutor na chwilę obecną nie jest wspierany przy samoczynnym ściąganiu cenników.";
                        text.Multiline = true;
                        text.ReadOnly = true;
                        text.Dock = DockStyle.Fill;
                        selectPage.Controls.Add(text);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and communicates only through the result field.
        /// Every exception is turned into a failed result, so the completion handler always has
        /// something to show.
        /// </summary>
        private void bwCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The carrier and the prefix used to read the stored credentials come from
                // prefixCurrier, set by but_Click2.
                var un = Fabryka.WybierzSpedytora(prefixCurrier.Currier);
                var auth = uDelivery.SetObject<AuthParcel>(prefixCurrier.Prefix);
                result = un.CheckConnection(auth, new ConfigParcel()
                {
                    ConnStrEmo = ConnStrEmo,
                    IsDebug = EnableDebug
                });

                // Auth returned by a successful check is written back under the same prefix and
                // saved at once.
                if (result.Result == true && result.Auth != null)
                {
                    uDelivery.SaveObject<AuthParcel>(prefixCurrier.Prefix, result.Auth);
                    uDelivery.Save();
                }
                //insert nowych typów, jeżeli się pojawiły
                
                if (result.ShiperTypes.Count > 0)
                {
                    // The context is disposed when both insert passes finish.
                    using (ModelPackage context = new ModelPackage(ConnStrEmo))
                    {

                        //pierwszy wpisuj domyślne, bo bez nich nie da się wstawić ustawień
                        foreach (var type in Shipping.DeliveryTypes(ConnStrEmo).Where(a=>a.IsSystem))
                        {
                            // A system type is matched on carrier and SKU; when it is absent it is
                            // inserted with its own Id.
                            var typeDb = context.DeliveryTypes.FirstOrDefault(a=>(int)a.Currier == (int)type.Currier && a.SKU == type.SKU);
                            if (typeDb == null)
                            {
                                typeDb = new()
                                {
                                    Currier = (int)type.Currier,
                                    Id = type.Id,
                                    Name = type.Name,
                                    SKU = type.SKU,
                                    COD = type.COD,
                                    Insurance = type.Insurance,
                                    IsSystem = type.IsSystem,
                                };
                                context.SingleInsert(typeDb);
                            }
                        }

                        // Only types returned with Id -1 are treated as new and receive a
                        // generated Id.
                        foreach (var type in result.ShiperTypes.Where(a=>a.Id == -1) )
                        {
                            // Generated ids start above 999999. With no such rows the new Id is
                            // 1000001; with rows 1000001 and 1000004 it is 1000005. The maximum is
                            // queried again for every type.
                            var max = 1000000;
                            if (context.DeliveryTypes.Where(a=>a.Id > 999999).Count() > 0)
                            {
                                max = context.DeliveryTypes.Where(a=>a.Id > 999999).Max(a=>a.Id);
                            }
                            var mav = max + 1;
                            // A type already stored for the same carrier and SKU is skipped, so
                            // repeated checks do not add duplicates.
                            var typeDb = context.DeliveryTypes.FirstOrDefault(a=> (int)a.Currier == (int)type.Currier && a.SKU == type.SKU);
                            if (typeDb == null)
                            {
                                typeDb = new()
                                {
                                    Currier = (int)type.Currier,
                                    Id = mav,
                                    Name = type.Name,
                                    SKU = type.SKU,
                                    COD = type.COD,
                                    Insurance = type.Insurance,
                                    IsSystem = type.IsSystem,
                                };
                                context.SingleInsert(typeDb);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If the exception happened before the carrier call returned, this amends the
                // previous result object rather than a new one.
                result.Result = false;
                result.Message = "Błąd podczas wywoływania metody sprawdzającej połączenie. Opis: " + ex.Message;
            }
        }
        /// <summary>
        /// Raised by BackgroundWorker on the UI thread, so it can show dialogs and stop the
        /// spinner.
        /// </summary>
        private void bwCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Telerik.WinControls.RadMessageBox.SetThemeName(windows8Theme1.ThemeName);
            if (result.Result == true)
            {
                Telerik.WinControls.RadMessageBox.Show(this, "Połączenie zakończyło się powodzeniem", "Powodzenie", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
            }
            else
            {
                Telerik.WinControls.RadMessageBox.Show(this, "Błąd podczas połączenia. Opis: " + result.Message, "Fiasko", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            // The spinner keeps running until the user closes the message box.
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Stores the default label and template chosen on the default-settings page.
        /// </summary>
        private void butSaveSettings_Click(object sender, EventArgs e)
        {
            // An empty selection is stored as 0 for both the label and the template.
            uDelivery.ShippingDefaultLabel = cbLabels.SelectedValue != null ? (int)cbLabels.SelectedValue : 0;
            uDelivery.ShippingDefaultTemplate = cbTemplate.SelectedValue != null ? (int)cbTemplate.SelectedValue : 0;
            uDelivery.Save();
        }
    }
}
