/*
 * Sends product parameters, as name and value pairs, to a shop web service and reads them back.
 * The constructor resolves settings as the other export classes do, and each method copies the
 * credentials it needs into a fresh service object from the factory. Every send first waits
 * CzasPostoju milliseconds when that value is positive. Before sending, the list send also queries
 * the ERP database through ConnStrCalbetro to fill in the shop product id and group names. Service
 * errors come back as evLog entries, which are turned into ErrMsg.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP.web;
using ixraLio.Eksport.Interface.Parametr;
using ixraLio.Eksport.Interface.GetDane;
using System.Threading;
using ixraLio.Eksport.Interface;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace ixraLio.Eksport
{
    public class parametry
    {
        private IGetDane oLog;
        public string ErrMsg { get; set; }
        /// <summary>
        /// List the caller may set to collect the service's event entries when a list send fails.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
       
        private int IdUstawienia
        {
            get;
            set;
        }
        private string ConnStrCalbetro
        {
            get;
            set;
        }

        /// <summary>
        /// With log given, no settings are loaded. IdUstawienia is stored either way and used as
        /// the store setting id in database lookups and service calls.
        /// </summary>
        public parametry(string Aplikacja, int IdUstawienia, Webserwis uWebserwis, Produkty uProdukty, string connStrCalbetro, IGetDane log = null, bralaVik.Helpers.New.EventLogHelper evLog = null)
        {
            ErrMsg = string.Empty;
            this.ConnStrCalbetro = connStrCalbetro;
            if (log != null)
                this.oLog = log;
            else
            {
                this.oLog = ixraLio.Eksport.Interface.Fabryka.PobierzDane(Aplikacja);
                this.oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            }
            this.IdUstawienia = IdUstawienia;
        }
        public bool Wyslij(List<ParametrHelper> parametry, bool deleteParametersOnUpdate = false)
        {
            ErrMsg = string.Empty;
            // Thread.Sleep takes milliseconds, so CzasPostoju spaces out calls to the service;
            // zero or a negative value skips the pause.
            if (oLog.CzasPostoju > 0)
                Thread.Sleep(oLog.CzasPostoju);
            bool rezultat = false;
            this.ErrMsg = string.Empty;
            IParametr oParametr = ixraLio.Eksport.Interface.Fabryka.WybierzParametr(oLog.Webserwis);
            oParametr.Wejscie.Aplikacja = oLog.Aplikacja;
            oParametr.Wejscie.Url = oLog.Url;
            oParametr.Wejscie.Login =  oLog.Login;
            oParametr.Wejscie.Client_id = oLog.ClientID;
            oParametr.Wejscie.Client_secret = oLog.ClientSecret;
            oParametr.Wejscie.MagazynId = oLog.MagazynId;
            oParametr.Wejscie.Pwd = oLog.Pwd;
            oParametr.Wejscie.ConnStrCalbetro = this.ConnStrCalbetro;
            oParametr.Wejscie.IdUstawienia = this.IdUstawienia;
            oParametr.Wejscie.DeleteParamsOnUpdate = deleteParametersOnUpdate ? 1 : 0;
            using (var dContext = new DataNew.ModelERP(this.ConnStrCalbetro))
            {
                try
                {
                    // The whole list is treated as one product, so the first entry's distributor
                    // and symbol pick the shop product id for every entry. An empty list makes
                    // First throw, the empty catch swallows it, and the list is still sent
                    // unchanged.
                    var dystrybutor = parametry.First().Dystrybutor;
                    var symbol = parametry.First().Symbol;
                    // Matches rows for this setting and product code where the row has no
                    // distributor, no distributor was given, or the two match as text. The most
                    // recently modified row wins. With no matching row, FirstOrDefault gives null
                    // and the ProduktId values stay as they were.
                    var idSklepu = dContext.produkty_skleps.Where(a => (!a.psk_Dystrybutor.HasValue || dystrybutor == null || a.psk_Dystrybutor.Value.ToString() == dystrybutor)
                                                                        && a.psk_Sklep == this.IdUstawienia && a.psk_Kod == symbol).OrderByDescending(a => a.psk_Modyfikacja).Select(a => a.psk_IdSklepu).Take(1).FirstOrDefault();
                    if (idSklepu != null)
                        parametry.ForEach(par => par.ProduktId = idSklepu.Value);
                    // Each parameter name is matched against grouping rows for this setting.
                    // Without a match the group name is set to empty rather than left as it was.
                    foreach(var par in parametry)
                    {
                        var cechaPojedyncza = dContext.cechy_grupowanie.Where(a => a.cg_NazwaCechy == par.Parametr && a.cg_IdUstawienia == this.IdUstawienia).FirstOrDefault();
                        if(cechaPojedyncza != null)
                        {
                            par.NazwaGrupy = cechaPojedyncza.cg_NazwaGrupy;
                        }
                        else
                        {
                            par.NazwaGrupy = string.Empty;
                        }
                    }

                }
                catch { }
            }

            // The list is sent even when the database step failed.
            rezultat = oParametr.Dokladnie(parametry);

            if (rezultat == false)
            {
                if (evLog != null)
                {
                    evLog.AddRange(oParametr.evLog);
                }
                // Each assignment overwrites the last, so ErrMsg ends up with the final entry's
                // message.
                foreach (var ev in oParametr.evLog)
                {
                    this.ErrMsg = ev.ErrMsg;
                }
            }

            return rezultat;
        }
        /// <summary>
        /// Sends one parameter value for the product with the given symbol, with no database
        /// lookup. On failure the messages from all evLog entries are joined with no separator.
        /// </summary>
        public bool Wyslij(string symbol, string parametr, string wartosc, string plikUpload, string dystrybutor = "", int aplikacja = 0, string typeParametr = "select")
        {
            ErrMsg = string.Empty;
            if (oLog.CzasPostoju > 0)
                Thread.Sleep(oLog.CzasPostoju);
            bool rezultat = false;
            IParametr oParametr = ixraLio.Eksport.Interface.Fabryka.WybierzParametr(oLog.Webserwis);
            oParametr.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oParametr.Wejscie.Aplikacja = oLog.Aplikacja;
            oParametr.Wejscie.Url = oLog.Url;
            oParametr.Wejscie.Login = oLog.Login;
            oParametr.Wejscie.Pwd = oLog.Pwd;
            oParametr.Wejscie.MagazynId = oLog.MagazynId;
            oParametr.Wejscie.Parametr.Nazwa = parametr;
            oParametr.Wejscie.Parametr.Symbol = symbol;
            oParametr.Wejscie.Parametr.Wartosc = wartosc;
            oParametr.Wejscie.Parametr.plikUpload = plikUpload;
            oParametr.Wejscie.Parametr.Dystrybutor = dystrybutor;
            oParametr.Wejscie.Parametr.TypeParametr = typeParametr;
            rezultat = oParametr.Dokladnie();

            if (rezultat == false)
            {
                if (oParametr.evLog!=null && oParametr.evLog.Count() > 0)
                {
                    foreach (var ev in oParametr.evLog)
                        ErrMsg += ev.ErrMsg;
                }
            }

            return rezultat;
        }
        /// <summary>
        /// Returns whatever the service gives, and collects any evLog messages into ErrMsg even
        /// when a list was returned.
        /// </summary>
        public List<Eksport.Interface.Parametr.Parametr> Pobierz()
        {
            ErrMsg = string.Empty;
            List<Eksport.Interface.Parametr.Parametr> rezultat;
            IParametr oParametr = ixraLio.Eksport.Interface.Fabryka.WybierzParametr(this.oLog.Webserwis);
            oParametr.Wejscie.Aplikacja = oLog.Aplikacja;
            oParametr.Wejscie.Url = oLog.Url;
            oParametr.Wejscie.Login = oLog.Login;
            oParametr.Wejscie.Pwd = oLog.Pwd;
            oParametr.Wejscie.MagazynId = oLog.MagazynId;
            oParametr.Wejscie.IdUstawienia = IdUstawienia;

            rezultat = oParametr.Pobierz();

            if (oParametr.evLog != null && oParametr.evLog.Count() > 0)
            {
                foreach (var ev in oParametr.evLog)
                    ErrMsg += ev.ErrMsg;
            }

            return rezultat;
        }
        /// <summary>
        /// Passes a ready XML payload straight to the service's Szybko call, with no database
        /// lookup.
        /// </summary>
        public bool WyslijFast(string _xml)
        {
            if (oLog.CzasPostoju > 0)
                Thread.Sleep(oLog.CzasPostoju);
            bool rezultat = false;
            ErrMsg = string.Empty;
            IParametr oParametr = ixraLio.Eksport.Interface.Fabryka.WybierzParametr(oLog.Webserwis);
            oParametr.Wejscie.Aplikacja = oLog.Aplikacja;
            oParametr.Wejscie.Url = oLog.Url;
            oParametr.Wejscie.Login = oLog.Login;
            oParametr.Wejscie.MagazynId = oLog.MagazynId;
            oParametr.Wejscie.Pwd = oLog.Pwd;
            oParametr.Wejscie.IdUstawienia = IdUstawienia;
            rezultat = oParametr.Szybko(_xml);
            if (rezultat == false)
            {
                if (rezultat == false)
                {
                    if (oParametr.evLog!=null && oParametr.evLog.Count() > 0)
                    {
                        foreach (var ev in oParametr.evLog)
                            ErrMsg += ev.ErrMsg;
                    }
                }
            }
            return rezultat;
        }
    }
}
