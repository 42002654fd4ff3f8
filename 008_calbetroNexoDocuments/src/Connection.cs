/*
 * Opens a connection to an InsERT nexo database and logs an operator in, keeping the outcome for
 * the caller. The caller sets the SQL server, database and credential properties and the operator
 * name and password, then calls Open. On success the logged-in handle is in Conn. Otherwise Conn
 * is null and ErrMsg holds a readable reason.
 */
using System;
using InsERT.Moria.Sfera;
using InsERT.Mox.Product;

namespace calbetro.Nexo.Documents
{
    internal class Connection
    {
        // Należy podać dane (nazwę bazy, adres serwera, login i hasło) do bazy SQL
        // Jeżeli opcja Uwierzytelnienie systemu operacyjnego w InsERT nexo PRO.exe jest włączone
        // należy ustawić parametr IsWindowsAuthentication na true

        // Oraz dane do bazy systemu InsERT, czyli operatora Admin i hasło do systemu

        public bool IsWindowsAuthentication { get; set; } = false;
        public string Path { get; set; } = string.Empty;

        public string Server { get; set; } = string.Empty;     // localhost\\insert
        public string DatabaseName { get; set; } = string.Empty;        // nazwaFirmy      
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;


        public string AppUserName { get; set; } = string.Empty;
        public string AppPassword { get; set; } = string.Empty;

        /// <summary>
        /// Open sets this only after a successful operator login, and sets it to null on every
        /// failure path; the caller disposes it when done, as Program does after processing.
        /// </summary>
        public Uchwyt Conn { get; set; } = null;
        private MenedzerPolaczen mp { get; set; } = null;
        private DanePolaczenia danePolaczenia { get; set; } = null;
        public string ErrMsg { get; set; } = string.Empty;


        public bool Open()
        {
            // Stays false unless the operator login succeeds, so an exception or a rejected login
            // both return false.
            bool result = false;
            try
            {
                // With Windows authentication no SQL login or password is passed; otherwise
                // UserName and Password are sent as the SQL credentials.
                if (IsWindowsAuthentication)
                    danePolaczenia = DanePolaczenia.Jawne(Server, DatabaseName, true, null, null);
                else
                    danePolaczenia = DanePolaczenia.Jawne(Server, DatabaseName, false, UserName, Password);

                mp = new MenedzerPolaczen() { DostepDoUI = false };
                // Uses the connection data built just above, so it must follow that step; an
                // exception thrown here lands in the catch and leaves Conn null.
                Uchwyt conn = mp.Polacz(danePolaczenia, ProductId.OfflineNexo);

                // The database connection may open while the operator login still fails; that case
                // is reported through ErrMsg rather than as an exception.
                if (conn.ZalogujOperatora(AppUserName, AppPassword))
                {
                    this.Conn = conn;
                    ErrMsg = string.Empty;
                    result = true;
                }
                else
                {
                    this.Conn = null;
                    ErrMsg = string.Format("Błąd logowania operatora Admina. Sprawdź, czy użytkownik '{0}' istnieje w bazie danych '{1}' .", AppUserName, DatabaseName, UserName);
                }
            }
            catch (Exception ex)
            {
                this.Conn = null;
                // Unlike the rejected-login message, this one appends the exception text, which
                // helps tell a server or credential failure apart from a missing operator.
                ErrMsg = string.Format("Błąd logowania operatora Admina. Sprawdź, czy użytkownik '{0}' istnieje w bazie danych '{1}' dla użytkownika '{2}'. Błąd: {3}", AppUserName, DatabaseName, UserName, ex.Message);
            }
            return result;
        }
    }
}
