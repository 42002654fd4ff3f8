/*
 * Shows one order's delivery address, phone and delivery point for editing and writes the changes
 * back. On Load a short background worker leads into bwLoad_RunWorkerCompleted, which builds
 * editors from the first entry of lPrepareAddress plus Phone and DeliveryPoint and copies those
 * same values into orginalAddress as the baseline. Save reads the text boxes into changeAddress,
 * compares them with the baseline to set three change flags, and starts bwChangeAddress. That
 * worker updates the order's delivery point through ModelPackage and the phone and address through
 * the client from GetKlient, logging each success as a wyslane row and recording every outcome in
 * ErrMsg. The completion handler closes with DialogResult.OK only when every outcome succeeded,
 * and callers then read the results through GetAddress, GetPhone and GetDeliveryPoint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static ixraLio.Parcel.Formatki.UniversalControl;
using calbetro.Connection.Connection.Configuration;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using lormeVan.Set.Connection;
using static lormeVan.Set.Fabryka;
using lormeVan.Set.Kontrahent;
using ixraLio.Parcel.model;
using Newtonsoft.Json;





namespace ixraLio.Parcel.Formatki
{
    public partial class DeliveryAdresses : RadForm
    {
        /// <summary>
        /// Copied onto changeAddress just before ZmienAdres is called; it is not read anywhere else
        /// here.
        /// </summary>
        public bool AdresDostawyzKontrahenta { get; set; }
        /// <summary>
        /// Sent as FieldDeliveryPoint with the address change, but only when the delivery point
        /// also changed in the same save.
        /// </summary>
        public string DeliveryPointbyERP { get; set; } = string.Empty;

        public EventLogHelper evLog { get; set; }
        /// <summary>
        /// Passed to GetConn and GetKlient. Starts at 1 and becomes 6 once a connection opens under
        /// a Navireo configuration; the new value stays for later saves on the same form.
        /// </summary>
        public int IdProgramu { get; set; } = 1;
        private readonly string CalbetroProgramName;
        private calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters AppConfig { get; set; }
        private string ConnStrCalbetro { get; set; } = string.Empty;

        private string UrlAPI { get; set; }
        private bool OnlyOneConnection { get; set; }
        public int IdUstawienia { get; set; }
        public int IdKontrahenta { get; set; }
        /// <summary>
        /// Read in bwLoad_RunWorkerCompleted: true enables and wires the save button, false hides
        /// it, so it must be set before Load.
        /// </summary>
        public bool IsAddressUpdate { get; set; }
        public Guid? CalbetroUserID { get; set; }
        /// <summary>
        /// Used both for the lz_Zamowienie lookup and as log_Dokument in every log row.
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// Comes from TelerikFormBuilder.BuildEditorsForObject, so it stays null until bwLoad has
        /// completed.
        /// </summary>
        private RadButton butSave;

        /// <summary>
        /// Address type handed to ZmienAdres; fixed to Zamowienia here.
        /// </summary>
        private lormeVan.Set.Kontrahent.TypAdresu TypAdresu = lormeVan.Set.Kontrahent.TypAdresu.Zamowienia;

        /// <summary>
        /// Holds the user's edits. ButSave_Click overwrites its fields on each click, so one
        /// instance is reused across retries, while dGVTemplate_RowsChanged replaces it with a new
        /// object.
        /// </summary>
        private lormeVan.Set.Kontrahent.Adres changeAddress = new lormeVan.Set.Kontrahent.Adres();

        /// <summary>
        /// Baseline filled when the editors are built; ButSave_Click compares changeAddress against
        /// it.
        /// </summary>
        private  lormeVan.Set.Kontrahent.Adres orginalAddress = new lormeVan.Set.Kontrahent.Adres();

        /// <summary>
        /// Outcomes of the most recent save run; replaced at the start of each bwChangeAddress run
        /// and read by its completion handler.
        /// </summary>
        private List<StateChanged> ErrMsg { get; set; } = new List<StateChanged>();

        #region fournat zwracania danych
        /// <summary>
        /// Null tells the caller the address did not change; otherwise it returns the edited
        /// address from the last save.
        /// </summary>
        public lormeVan.Set.Kontrahent.Adres GetAddress()
        {
            if (!isChangedAddress)
                return null;
            return changeAddress;
        }

        /// <summary>
        /// Falls back to the Phone passed in when the number did not change, so the caller gets a
        /// value either way.
        /// </summary>
        public string GetPhone()
        {
            if(!isChangedPhone)
            return Phone;
          return changeAddress.Telefon;
        }
        /// <summary>
        /// Same fallback as GetPhone, using the DeliveryPoint passed in.
        /// </summary>
        public string GetDeliveryPoint()
        {
            if (!isChangedDeliveryPoint)
                return DeliveryPoint;
            return changeAddress.DeliveryPoint;
        }

        /// <summary>
        /// Set by the caller before Load; it is shown in the editor and becomes
        /// orginalAddress.Telefon.
        /// </summary>
        public string Phone { get; set; } = string.Empty;

        public string DeliveryPoint { get; set; } = string.Empty;

        /// <summary>
        /// Passed to the connection settings as ErrorLogCmd.
        /// </summary>
        public bool ErrorCmdLog {  get; set; }
        #endregion

        /// <summary>
        /// Only the first entry is used, both for the editors and as the comparison base in the
        /// grid handler, so it needs at least one entry before bwLoad completes.
        /// </summary>
        public List<MiejsceDostawy> lPrepareAddress = new List<MiejsceDostawy>();
        /// <summary>
        /// Set by ButSave_Click or the grid handler, then read by the worker and by GetAddress.
        /// </summary>
        private bool isChangedAddress { get; set; }
        private bool isChangedPhone { get; set; }
        private bool isChangedDeliveryPoint { get; set; }

        /// <summary>
        /// InitializeComponent runs first so the workers and panel exist; the other arguments are
        /// only stored for use when saving.
        /// </summary>
        public DeliveryAdresses(string calbetroProgramName, EventLogHelper log, IDbConnectionConfigurationParameters appConfig, string urlAPI, bool onlyOneConnection, string connStrCalbetro)
        {
            InitializeComponent();

            CalbetroProgramName = calbetroProgramName;
            AppConfig = appConfig;
            UrlAPI = urlAPI;
            OnlyOneConnection = onlyOneConnection;
            evLog = log;
            ConnStrCalbetro = connStrCalbetro;
        }

        /// <summary>
        /// Searches only the direct children of tlPEdit and returns null when no RadTextBox has
        /// that name, so a missing editor gives a null field instead of an error.
        /// </summary>
        private string GetText(string name)
        {

            var txtFind = tlPEdit.Controls.OfType<RadTextBox>().FirstOrDefault(a => a.Name == name);
            return txtFind?.Text;


        }


        #region Events

        /// <summary>
        /// The worker only waits, so the editors get built in its completion handler on the UI
        /// thread; meanwhile the waiting bar is attached to tlPEdit and started.
        /// </summary>
        private void DeliveryAdresses_Load(object sender, EventArgs e)
        {
            bwLoad.RunWorkerAsync();
            rWaitingBar.AssociatedControl = tlPEdit;
            rWaitingBar.StartWaiting();

        }



        /// <summary>
        /// The names looked up here must match the text boxes created for MiejsceDostawyEdit; an
        /// unmatched name leaves that field null.
        /// </summary>
        private void ButSave_Click(object sender, EventArgs e)
        {

            changeAddress.DeliveryPoint = GetText("txtDeliveryPoint");
            changeAddress.KodPocztowy = GetText("txtKodPocztowy");
            changeAddress.Ulica = GetText("txtUlica");
            changeAddress.Miasto = GetText("txtMiejscowosc");
            changeAddress.Kraj = GetText("txtKraj");
            changeAddress.NrDomu = GetText("txtNrDomu");
            changeAddress.NrLokalu = GetText("txtNrLokalu");
            changeAddress.Telefon = GetText("txtPhone");
            changeAddress.Nazwa = GetText("txtNazwa");


            // Each flag compares only the properties listed. DeliveryPoint appears in both the
            // delivery-point and the address list, so it feeds both flags; Kraj is copied above
            // but is in no list.
            isChangedPhone  =  TelerikFormBuilder.PropertiesChanged(orginalAddress, changeAddress, a => a.Telefon);
            isChangedDeliveryPoint = TelerikFormBuilder.PropertiesChanged(orginalAddress, changeAddress, a => a.DeliveryPoint);
            isChangedAddress = TelerikFormBuilder.PropertiesChanged(orginalAddress,changeAddress, a => a.Ulica, a => a.NrDomu, a => a.NrLokalu, a => a.KodPocztowy, a => a.Miasto, a => a.Nazwa, a => a.DeliveryPoint);


            // The flags are set before the worker starts because DoWork reads them from the
            // background thread.
            bwChangeAddress.RunWorkerAsync();
            rWaitingBar.StartWaiting();

        }


        /// <summary>
        /// Runs off the UI thread in two stages: the delivery point on the order row via
        /// ModelPackage, then phone and address through one client object. Each attempted step adds
        /// one StateChanged and raises an alert, so a failed step does not stop the others, but an
        /// exception skips everything after it.
        /// </summary>
        private void bwChangeAddress_DoWork(object sender, DoWorkEventArgs e)
        {

            // Reset each run so the completion handler sees only this save's outcomes.
            ErrMsg = new List<StateChanged>();
            try
            {
                using (var modelPackage = new ModelPackage(ConnStrCalbetro))
                {
                    // Looked up even when only the phone or address changed, but used only in the
                    // delivery-point branch.
                    var zamowienie = modelPackage.zamowienia.Where(a => a.lz_Zamowienie == OrderID).FirstOrDefault();
                    if (isChangedDeliveryPoint)
                    {
                        // Starts as a failure with an empty message; only a found order turns it
                        // into a success.
                        StateChanged sc = new StateChanged() { Name = "Punkt odbioru", IsSuccess = false, ErrMsg = string.Empty };

                        if (zamowienie != null)
                        {
                            zamowienie.lz_Paczkomat = changeAddress.DeliveryPoint;                       
                            // Saved before its log row is written and before the phone and address
                            // steps run.
                            modelPackage.SaveChanges();
                            var wyslane = new wyslane()
                            {
                                log_Data = DateTime.Now,
                                log_Dokument = OrderID,
                                log_Sklep = IdUstawienia,
                                log_Typ = (int?)LogType.ChangeDeliveryPoint,
                                log_ShopStatus = null,
                                log_Msg = $"Punkt odbioru został zmieniony na: {changeAddress.DeliveryPoint}",
                                log_UserId = CalbetroUserID
                            };
                            modelPackage.SingleInsert(wyslane);
                            sc.IsSuccess = true;
                            sc.ErrMsg = "Zaktualizowano punkt odbioru. Nowa wartość: " + changeAddress.DeliveryPoint;
                        }
                        else
                        {
                            sc.ErrMsg = "Nie znaleziono zamówienia o podanym ID.";

                        }
                        Orders_cs.ShowOrderQueuedAlert(this, sc.Name, sc.ErrMsg, !sc.IsSuccess, "Windows8");
                        ErrMsg.Add(sc);
                    }

                    // Phone and address share one connection and one client object, so both depend
                    // on db.Open succeeding.
                    if (isChangedAddress || isChangedPhone)
                    {
                        var scAddress = new StateChanged() { Name = "Adres dostawy", IsSuccess = false, ErrMsg = string.Empty };
                        var scPhone = new StateChanged() { Name = "Telefon", IsSuccess = false, ErrMsg = string.Empty };
                        using (var db = GetConn(IdProgramu))
                        {
                           
                            // AppConfig serves as both the active and the default configuration.
                            db.Dane = new Wejcie
                            {
                                AppConfig = AppConfig,
                                DefaultConfig = AppConfig,
                                IdUstawienia = IdUstawienia,
                                CalbetroDB = "emos2s",
                                TrzymajPolaczenie = true,
                                ErrorLogCmd = ErrorCmdLog,
                                GUID = OnlyOneConnection ? Guid.NewGuid().ToString() : string.Empty,
                                UrlAPI = UrlAPI
                            };




                            if (db.Open())
                            {
                                // GetConn has already used the earlier value at this point, so
                                // only GetKlient and later saves see 6.
                                if (AppConfig.IsNavireo)
                                {
                                    IdProgramu = 6;
                                }

                                var kto = GetKlient(IdProgramu);
                                kto.Conn = db.Dane.Conn;
                                // The client gets no transaction, so the phone and address changes
                                // are made separately.
                                kto.Trans = null;
                                kto.UrlAPI = UrlAPI;
                                kto.evLog = evLog;

                                if (isChangedPhone)
                                {
                                    // Sends a new Telefon marked as the primary number for
                                    // IdKontrahenta; when it returns false, kto.ErrMsg holds the
                                    // reason.
                                    if (kto.ZmienTelefon(new Telefon() { IdKontrahenta = IdKontrahenta, Numer = changeAddress.Telefon, CzyPodstawowy = true }))
                                    {

                                        var wyslane = new wyslane()
                                        {
                                            log_Data = DateTime.Now,
                                            log_Dokument = OrderID,
                                            log_Sklep = IdUstawienia,
                                            log_Typ = (int?)LogType.ChangePhone,
                                            log_ShopStatus = null,
                                            log_Msg = $"Zmieniono numer telefonu na: {changeAddress.Telefon}",
                                            log_UserId = CalbetroUserID
                                        };
                                        // The log row goes through modelPackage, which is separate
                                        // from the db connection used for the change itself.
                                        modelPackage.SingleInsert(wyslane);
                                      

                                        scPhone.ErrMsg = $"Zmieniono numer telefonu na: {changeAddress.Telefon}";
                                        scPhone.IsSuccess = true;
                                    }
                                    else
                                    {
                                        scPhone.ErrMsg = "Błąd podczas zmiany numeru telefonu. Opis: " + kto.ErrMsg;
                                        evLog.WriteEntry("Błąd podczas zmiany numeru telefonu. Opis : " + kto.ErrMsg, EventType.Error);

                                    }
                                    Orders_cs.ShowOrderQueuedAlert(this, scPhone.Name, scPhone.ErrMsg, !scPhone.IsSuccess, "Windows8");
                                    ErrMsg.Add(scPhone);

                                }
                       

                                if (isChangedAddress)
                                {


                                    // OrderID and AdresDostawyzKontrahenta travel with the address
                                    // object into ZmienAdres.
                                    changeAddress.OrderID = OrderID;
                                    changeAddress.AdresDostawyzKontrahenta = AdresDostawyzKontrahenta;
                                    if (isChangedDeliveryPoint)
                                    {
                                        changeAddress.DeliveryPoint = changeAddress.DeliveryPoint;
                                        // FieldDeliveryPoint is set only when the delivery point
                                        // also changed; otherwise it keeps whatever the reused
                                        // changeAddress already held.
                                        changeAddress.FieldDeliveryPoint = DeliveryPointbyERP;
                                    }

                                    if (kto.ZmienAdres(IdKontrahenta, changeAddress, TypAdresu))
                                    {
                                        isChangedAddress = true;
                                        scAddress.ErrMsg = "Zaktualizowano adres dostawy.";
                                        scAddress.IsSuccess = true;
                                        // The log text lists name, street, house and flat numbers,
                                        // town and postcode, each on its own line; country and
                                        // delivery point are left out.
                                        var addressLog = new wyslane()
                                        {
                                            log_Data = DateTime.Now,
                                            log_Dokument = OrderID,
                                            log_Sklep = IdUstawienia,
                                            log_Typ = (int?)LogType.ChangeAddress,
                                            log_ShopStatus = null,
                                            log_Msg = $"Zmieniono adres dostawy : " + Environment.NewLine + " Nazwa: " + changeAddress.Nazwa + ", " + Environment.NewLine + "Ulica: " + changeAddress.Ulica + ", " + Environment.NewLine + "Nr domu: " + changeAddress.NrDomu + " " + Environment.NewLine + " Nr lokalu: " + changeAddress.NrLokalu + " " + Environment.NewLine + " Miejscowość: " + changeAddress.Miasto + " " + Environment.NewLine + " Kod pocztowy: " + changeAddress.KodPocztowy,
                                            log_UserId = CalbetroUserID
                                        };
                                        modelPackage.SingleInsert(addressLog);




                                    }
                                    else
                                    {
                                        scAddress.ErrMsg = kto.ErrMsg;
                                        evLog.WriteEntry("Błąd podczas zmiany adresu dostawy. Opis : " + kto.ErrMsg, EventType.Error);

                                    }
                                }

                            }
                            else
                            {
                                // The connection error goes on scAddress even when only the phone
                                // changed, so it is still reported and keeps the form open.
                                scAddress.ErrMsg = "Błąd podczas otwierania połączenia z bazą danych. Sprawdź konfigurację.";
                                evLog.WriteEntry("Błąd podczas otwierania połączenia z bazą danych. Sprawdź konfigurację.", EventType.Information);
                            }
                            // scAddress is reported when an address change was attempted or the
                            // connection failed; a phone-only save that connected adds no address
                            // entry.
                            if (isChangedAddress || !string.IsNullOrEmpty(scAddress.ErrMsg))
                            {
                                Orders_cs.ShowOrderQueuedAlert(this, scAddress.Name, scAddress.ErrMsg, !scAddress.IsSuccess, "Windows8");
                                ErrMsg.Add(scAddress);
                            }
                        }


                    }
                }
                   

            }
            catch (Exception ex)
            {

                 // Steps finished before the exception keep their effect and their entries; one
                 // failure entry is added, which keeps the form open.
                 evLog.WriteEntry("Błąd podczas zmiany adresu dostawy. Opis: " + ex.Message, EventType.Critical);
                 var scErr = new StateChanged() { Name = "Adres dostawy", IsSuccess = false, ErrMsg = "Błąd podczas zmiany adresu dostawy. Opis: " + ex.Message };
                 Orders_cs.ShowOrderQueuedAlert(this, scErr.Name, scErr.ErrMsg, true, "Windows8");
                 ErrMsg.Add(scErr);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. An empty ErrMsg (nothing flagged as changed) closes
        /// without setting DialogResult. Any failed entry keeps the form open for another attempt;
        /// all successes set DialogResult.OK and close. Example: delivery point saved but phone
        /// rejected gives one success and one failure, so the form stays open.
        /// </summary>
        private void bwChangeAddress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            rWaitingBar.StopWaiting();
            bool isErr = false;
            if (ErrMsg.Count == 0)
            {
                this.Close();
                return;
            }
            foreach (var err in ErrMsg)
            {
                if (!err.IsSuccess)
                {
                    isErr = true;
                }
            }


            if (isErr)
            {
                return;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }

            this.Close();
        }

        /// <summary>
        /// One outcome per attempted step: Name labels the step in the alert, and ErrMsg carries
        /// the text for success as well as for failure.
        /// </summary>
        public class StateChanged
        {
            public bool IsSuccess { get; set; }
            public string ErrMsg { get; set; } = string.Empty;
            public string Name { get; set; } = string.Empty;
        }



        /// <summary>
        /// Only the first new row is used. Both flags are reset and then recomputed against the
        /// first prepared address and the DeliveryPoint passed in. A row with identical cells
        /// leaves isChangedAddress false.
        /// </summary>
        private void dGVTemplate_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)

        {

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try

                {
                    var nowyWiersz = e.NewItems[0] as GridViewDataRowInfo;
                    var prepared = lPrepareAddress.FirstOrDefault();
                    if (nowyWiersz != null)

                    {
                        isChangedAddress = false;
                        isChangedDeliveryPoint = false;

                        // DeliveryPoint is compared with the value passed in, not with the
                        // prepared address. A null cell becomes a null string and so differs from
                        // any text, including an empty string.
                        if (nowyWiersz.Cells["DeliveryPoint"].Value?.ToString() != DeliveryPoint)
                        {
                            isChangedDeliveryPoint = true;
                        }

                        // Example: prepared postcode "12-345" and a cell holding "12-345" leave
                        // the flag alone, while an empty cell counts as a change. Kraj is compared
                        // here as well.
                        if (nowyWiersz.Cells["KodPocztowy"].Value?.ToString() != prepared.KodPocztowy)
                        {
                            isChangedAddress = true;


                        }
                        if (nowyWiersz.Cells["Ulica"].Value?.ToString() != prepared.Ulica)
                        {

                            isChangedAddress = true;

                        }
                        if (nowyWiersz.Cells["Miejscowosc"].Value?.ToString() != prepared.Miejscowosc)
                        {
                            isChangedAddress = true;

                        }

                        if (nowyWiersz.Cells["Kraj"].Value?.ToString() != prepared.Kraj)
                        {
                            isChangedAddress = true;

                        }

                        if (nowyWiersz.Cells["NrDomu"].Value?.ToString() != prepared.NrDomu)
                        {
                            isChangedAddress = true;

                        }

                        if (nowyWiersz.Cells["NrLokalu"].Value?.ToString() != prepared.NrLokalu)
                        {
                            isChangedAddress = true;

                        }
                        // A new object replaces changeAddress, so fields not listed here, such as
                        // OrderID and FieldDeliveryPoint, start from their defaults; Telefon is
                        // emptied while isChangedPhone is left as it was.
                        changeAddress = new lormeVan.Set.Kontrahent.Adres()
                        {
                            KodPocztowy = nowyWiersz.Cells["KodPocztowy"].Value?.ToString(),
                            Ulica = nowyWiersz.Cells["Ulica"].Value?.ToString(),
                            Miasto = nowyWiersz.Cells["Miejscowosc"].Value?.ToString(),
                            Kraj = nowyWiersz.Cells["Kraj"].Value?.ToString(),
                            NrDomu = nowyWiersz.Cells["NrDomu"].Value?.ToString(),
                            NrLokalu = nowyWiersz.Cells["NrLokalu"].Value?.ToString(),
                            NIP = nowyWiersz.Cells["NIP"].Value?.ToString(),
                            Symbol = nowyWiersz.Cells["Symbol"].Value?.ToString(),
                            Nazwa = nowyWiersz.Cells["Nazwa"].Value?.ToString(),
                            PelnaNazwa = nowyWiersz.Cells["PelnaNazwa"].Value?.ToString(),
                            Telefon = string.Empty,
                            Osoba = nowyWiersz.Cells["Osoba"].Value?.ToString(),
                            Wojewodztwo = nowyWiersz.Cells["Wojewodztwo"].Value?.ToString(),
                            DeliveryPoint = nowyWiersz.Cells["DeliveryPoint"].Value?.ToString()
                        };
                    }



                }

                catch (Exception ex)

                {

                    // Exceptions are only logged, so the flags keep whatever values were set
                    // before the failure.
                    evLog.WriteEntry("Błąd podczas zmiany wierszy w tabeli adresów. Opis: " + ex.Message, EventType.Critical);

                }



            }



        }

        /// <summary>
        /// Only waits half a second off the UI thread; the real setup happens in the completion
        /// handler.
        /// </summary>
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(500);
        }

        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The editor model combines the first prepared address with the Phone and
            // DeliveryPoint passed in by the caller.
            var prepared = lPrepareAddress.FirstOrDefault();
            var edit = new MiejsceDostawyEdit()
            {
                KodPocztowy = prepared.KodPocztowy,
                Ulica = prepared.Ulica,
                Miejscowosc = prepared.Miejscowosc,
                Kraj = prepared.Kraj,
                NrDomu = prepared.NrDomu,
                NrLokalu = prepared.NrLokalu,
                Linia1 = prepared.Linia1,
                Linia2 = prepared.Linia2,
                Nazwa = prepared.Nazwa,
                Linia3 = prepared.Linia3,
                Phone = Phone,
                LiniaCalosc = prepared.LiniaCalosc,
                DeliveryPoint = DeliveryPoint

            };

            // Creates the editors inside tlPEdit and returns the save button. ButSave_Click finds
            // its text boxes by name in tlPEdit, so it depends on the names this step creates.
            butSave = TelerikFormBuilder.BuildEditorsForObject<MiejsceDostawyEdit>(tlPEdit, edit, new BindingSource() { DataSource = edit });
            // The baseline takes the same source values the editors start from, mapped to Adres
            // names (Miejscowosc becomes Miasto).
            orginalAddress.Kraj = prepared.Kraj;
            orginalAddress.Nazwa = prepared.Nazwa;
            orginalAddress.Miasto = prepared.Miejscowosc;
            orginalAddress.Ulica = prepared.Ulica;
            orginalAddress.KodPocztowy = prepared.KodPocztowy;
            orginalAddress.NrDomu = prepared.NrDomu;
            orginalAddress.NrLokalu = prepared.NrLokalu;
            orginalAddress.DeliveryPoint = DeliveryPoint;
            orginalAddress.Telefon = Phone;

            // The click handler is attached here because the button only exists once
            // BuildEditorsForObject has run.
            if (IsAddressUpdate)
            {
                butSave.Enabled = true;
                butSave.Click += ButSave_Click;
            }
            else
            {
                butSave.Enabled = false;
                butSave.Visible = false;
            }

            // Stopped only after the editors and the baseline are in place.
            rWaitingBar.StopWaiting();

        }
        #endregion
    }
}
