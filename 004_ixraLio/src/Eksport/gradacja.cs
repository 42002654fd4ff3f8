/*
 * Sends a gradacja record, or a ready XML batch, to the web service named in the loaded settings.
 * The constructor resolves an IGetDane the same way klient does. It also copies the settings'
 * Webserwis into TypWebserwisu, so callers can see the target type. Wyslij and WyslijFast each ask
 * Fabryka for a new IGradacja on every call, fill its Wejscie from the settings, and report
 * failure through ErrMsg.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Gradacja;
using ixraLio.Eksport.Interface.GetDane;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace ixraLio.Eksport
{
    public class gradacja
    {
        private IGetDane oLog;

        public string ErrMsg { get; set; }

        public string Symbol { get; set; }

        public string SK { get; set; }

        public string PrzedzialDo { get; set; }

        public string Przedzial { get; set; }

        public string KQS { get; set; }

        public string Cena { get; set; }

        public string TypWebserwisu { get; set; }

        public gradacja(string Aplikacja, int IdUstawienia, Webserwis uWebserwis, Produkty uProdukty, IGetDane log = null)
        {
            this.ErrMsg = string.Empty;
            if (log != null)
            {
                this.oLog = log;
                this.TypWebserwisu = this.oLog.Webserwis;
            }
            else
            {
                this.oLog = Fabryka.PobierzDane(Aplikacja);
                this.oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
                this.TypWebserwisu = this.oLog.Webserwis;
            }
        }

        /// <summary>
        /// Detailed send: Symbol, SK, PrzedzialDo, Przedzial, KQS and Cena must be set first, and
        /// KQS goes into DlaKQS. The code writes into Wejscie and Wejscie.Gradacja without creating
        /// them.
        /// </summary>
        public bool Wyslij()
        {
            IGradacja gradacja = Fabryka.WybierzGradacje(this.oLog.Webserwis);
            gradacja.Wejscie.AplikacjaID = this.oLog.AplikacjaID;
            gradacja.Wejscie.Aplikacja = this.oLog.Aplikacja;
            gradacja.Wejscie.Login = this.oLog.Login;
            gradacja.Wejscie.Client_id = this.oLog.ClientID;
            gradacja.Wejscie.Client_secret = this.oLog.ClientSecret;
            gradacja.Wejscie.Pwd = this.oLog.Pwd;
            gradacja.Wejscie.Url = this.oLog.Url;
            gradacja.Wejscie.Gradacja.Symbol = this.Symbol;
            gradacja.Wejscie.Gradacja.SK = this.SK;
            gradacja.Wejscie.Gradacja.PrzedzialDo = this.PrzedzialDo;
            gradacja.Wejscie.Gradacja.Przedzial = this.Przedzial;
            gradacja.Wejscie.Gradacja.DlaKQS = this.KQS;
            gradacja.Wejscie.Gradacja.Cena = this.Cena;
            bool wyslano = gradacja.Dokladnie();
            // ErrMsg is set only on failure; neither send method clears it.
            if (!wyslano)
                this.ErrMsg = gradacja.ErrMsg;
            return wyslano;
        }

        /// <summary>
        /// Fast path: passes the prepared XML to Szybko. Only the application, login, password and
        /// URL are copied. ClientID, ClientSecret and the record fields of this object are not
        /// sent.
        /// </summary>
        public bool WyslijFast(string _xml)
        {
            IGradacja gradacja = Fabryka.WybierzGradacje(this.oLog.Webserwis);
            gradacja.Wejscie.AplikacjaID = this.oLog.AplikacjaID;
            gradacja.Wejscie.Aplikacja = this.oLog.Aplikacja;
            gradacja.Wejscie.Login = this.oLog.Login;
            gradacja.Wejscie.Pwd = this.oLog.Pwd;
            gradacja.Wejscie.Url = this.oLog.Url;
            bool wyslano = gradacja.Szybko(_xml);
            if (!wyslano)
                this.ErrMsg = gradacja.ErrMsg;
            return wyslano;
        }
    }
}
