/*
 * Exports a linked-items report through a connector that the factory picks. The constructor gets
 * connection data in one of two ways: it uses a supplied IGetDane, or it has the factory build one
 * for the application name and load the settings record. Export then copies that data, together
 * with the report held in doEksportu, into the connector's input and runs its quick export.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP.raporty.powiazane;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface;

namespace ixraLio.Eksport
{
    public class powiazane
    {
        public string ErrMsg { set; get; }

        /// <summary>
        /// Set this before calling Export. Its current value, even null, is passed as it is to the
        /// connector.
        /// </summary>
        public Raport doEksportu { set; get; }
        /// <summary>
        /// Dane niezbędne do eksportu powiązanych
        /// </summary>
        IGetDane oLog;

        /// <summary>
        /// Konstruktor na potrzeby execu
        /// </summary>
        /// <param name="Aplikacja">Nazwa aplikacji, z którą się logujemy</param>
        /// <param name="IdUstawienia">Rekord z tabeli EksportACK_Defaults</param>        
        public powiazane(string Aplikacja, int IdUstawienia,  Webserwis uWebserwis, Produkty uProdukty, IGetDane log = null)
        {
            ErrMsg = string.Empty;
            // A supplied IGetDane is treated as already loaded, so Pobierz is only called on one
            // the factory creates.
            if (log != null)
            {
                oLog = log;
            }
            else
            {
                oLog = Fabryka.PobierzDane(Aplikacja);
                oLog.Pobierz(IdUstawienia , uWebserwis, uProdukty);
            }
        }

        /// <summary>
        /// Szybki eksport powiązanych
        /// </summary>
        /// <returns>Czy powiązane wyeksportowane</returns>
        public bool Export()
        {
            ErrMsg = string.Empty;
            // The connector type depends on the web service named in the loaded data.
            Interface.Powiazany.IPowiazany oEk = Fabryka.WybierzPowiazany(oLog.Webserwis);
            oEk.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oEk.Wejscie.Aplikacja = oLog.Aplikacja;
            oEk.Wejscie.Login = oLog.Login;
            oEk.Wejscie.Pwd = oLog.Pwd;
            oEk.Wejscie.Url = oLog.Url;
            oEk.Wejscie.Client_id = oLog.ClientID;
            oEk.Wejscie.Client_secret = oLog.ClientSecret;
            oEk.Wejscie.Zrodlo = oLog.Zrodlo;
            oEk.Wejscie.Powiazany = doEksportu;
            bool bOk = oEk.Szybka();
            // ErrMsg was cleared at the start, so it stays empty on success and only carries the
            // connector's message on failure.
            if(!bOk)
            {
                ErrMsg = oEk.ErrMsg;
            }
            return bOk;
        }

    }
}
