/*
 * Exports a batch of payments held in paczka to a shop web service and records the outcome in a
 * payment report. Szybka copies the settings into a service object from the factory and passes the
 * report by reference to Export. When the service reports an error, the matching report entries
 * are marked as not received. paczka must be set before Szybka is called, since both the export
 * and RaportBlad read it.
 */
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP.raporty.platnosci;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Platnosc;
using System.Collections.Generic;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace ixraLio.Eksport
{
    public class platnosc
    {
        private IGetDane oLog;
        public Raport paczka { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string ErrMsg { get; set; }
        private int IdUstawienie { get; set; }

        /// <summary>
        /// With log given, no settings are loaded; evLog starts as an empty list either way.
        /// </summary>
        public platnosc(string Aplikacja, int IdUstawienia, Webserwis uWebserwis, Produkty uProdukty, ixraLio.Eksport.Interface.GetDane.IGetDane log = null)
        {
            ErrMsg = string.Empty;
            if (log != null)
            {
                oLog = log;
            }
            else
            {
                oLog = ixraLio.Eksport.Interface.Fabryka.PobierzDane(Aplikacja);
                oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            }
            this.evLog = new List<EventLogHelper>();
            this.IdUstawienie = IdUstawienia;
        }
        #region metody
        public void Szybka(ref Raport _raport)
        {
            ErrMsg = string.Empty;
            IPlatnosc oPlatnosc = ixraLio.Eksport.Interface.Fabryka.WybierzPlatnosc(oLog.Webserwis);
            oPlatnosc.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oPlatnosc.Wejscie.Aplikacja = oLog.Aplikacja;
            oPlatnosc.Wejscie.Login = oLog.Login;
            oPlatnosc.Wejscie.Pwd = oLog.Pwd;
            oPlatnosc.Wejscie.Url = oLog.Url;
            oPlatnosc.Wejscie.Client_id = this.oLog.ClientID;
            oPlatnosc.Wejscie.Client_secret = this.oLog.ClientSecret;
            oPlatnosc.Wejscie.Zrodlo = oLog.Zrodlo;
            oPlatnosc.Wejscie.Platnosci = this.paczka;
            oPlatnosc.Wejscie.IdUstawienia = this.IdUstawienie;
            oPlatnosc.Wejscie.Webserwis = oLog.Webserwis;

            oPlatnosc.Export(ref _raport);

            // Any service message other than the empty string counts as a failure of the whole
            // batch.
            if (oPlatnosc.ErrMsg != string.Empty)
            {
                this.RaportBlad(_raport, oPlatnosc.ErrMsg);
            }
        }

        /// <summary>
        /// For each payment in paczka, the first report entry with the same Id gets the message and
        /// Odebrano set to false. Report entries with no matching payment are left untouched.
        /// </summary>
        private void RaportBlad(Raport _raport, string _message)
        {
            //jeśli import zakończył się błędem - to muszę ich zapisać jako błędne odebranie

            foreach(ERP.raporty.platnosci.platnosc p in this.paczka.Platnosci)
            {
                foreach(ERP.raporty.platnosci.platnosc raport in _raport.Platnosci)
                {
                    if(p.Id == raport.Id)
                    {
                        raport.Msg = _message;
                        raport.Odebrano = false;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
