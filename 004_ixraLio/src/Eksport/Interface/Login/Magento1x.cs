/*
 * Checks Magento 1.x login data by logging into the SOAP service at the input URL with login and
 * password. The returned session id is compared with the literal "Access denied." to detect
 * failure, and anything else counts as success. The session is then ended asynchronously and the
 * client disposed; connection errors are caught and reported with their message.
 */
using bralaVik.Helpers.New;
using ixraLio.pl.com.elralin.magento.v2;
using System;
using System.Collections.Generic;
using System.Web;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Magento1x : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            bool Authorized = false;
            try
            {
                MagentoService client = new MagentoService() { Url = Wejscie.Url };


                string sid = client.login(Wejscie.Login, Wejscie.Pwd);
                if (sid != "Access denied.")
                {
                    ErrMsg = string.Empty;
                    Authorized = true;
                }
                else
                {
                    ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    Authorized = false;
                }
                // The async end call is started without waiting, and Dispose follows immediately.
                // It also runs after a denied login, with the denial text passed as the session
                // id.
                client.endSessionAsync(sid);
                client.Dispose();
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd podczas łączenia do webserwisu Magento. Opis: " + ex.Message;
                Authorized = false;
            }
            return Authorized;
        }

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
    }
}
