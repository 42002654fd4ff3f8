/*
 * Exports the listy property through the exporter that Fabryka picks for the configured web
 * service. The constructor keeps idUstawienia and connStrEmo for the exporter and resolves the
 * settings into oLog. Export copies these, the credentials and listy into the exporter's Wejscie,
 * then runs it.
 */
using ixraLio.ERP.wyslij.listy;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.List;
using bralaVik.Rejestry.Helpers;
using System.Collections.Generic;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace ixraLio.Eksport
{
    public class listPrzewozowy
    {
        private IGetDane oLog;

        private string ConnStrEmo;

        private int IdUstawienia;

        public listy listy { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// ErrMsg is not set here, so it is null until the first Export.
        /// </summary>
        public listPrzewozowy(string Aplikacja, int idUstawienia, Webserwis uWebserwis, Produkty uProdukty, string connStrEmo, IGetDane log = null)
        {
            this.IdUstawienia = idUstawienia;
            this.ConnStrEmo = connStrEmo;
            if (log != null)
            {
                this.oLog = log;
            }
            else
            {
                this.oLog = Fabryka.PobierzDane(Aplikacja);
                this.oLog.Pobierz(idUstawienia, uWebserwis, uProdukty);
            }
        }

        /// <summary>
        /// Clears ErrMsg first, so afterwards it reflects only this call. The outgoing data is the
        /// listy property, and _raport is passed by reference to the exporter's Export.
        /// </summary>
        public bool Export(ref listy _raport)
        {
            this.ErrMsg = string.Empty;
            IList exporter = Fabryka.WybierzList(this.oLog.Webserwis);
            exporter.Wejscie.Aplikacja = this.oLog.Aplikacja;
            exporter.Wejscie.Login = this.oLog.Login;
            exporter.Wejscie.Pwd = this.oLog.Pwd;
            exporter.Wejscie.IdUstawienia = this.IdUstawienia;
            exporter.Wejscie.Client_id = this.oLog.ClientID;
            exporter.Wejscie.Client_secret = this.oLog.ClientSecret;
            exporter.Wejscie.Url = this.oLog.Url;
            exporter.Wejscie.List = this.listy;
            exporter.Wejscie.ConnStrEmo = this.ConnStrEmo;
            bool result = exporter.Export(ref _raport);
            if (!result)
                this.ErrMsg = exporter.ErrMsg;
            return result;
        }

    }
}
