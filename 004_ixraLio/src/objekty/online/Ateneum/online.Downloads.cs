/*
 * Gives a registry-configured front end to the Ateneum connector, reading the login, password and
 * price-list link once at construction. Each instance operation first rejects a blank login or
 * password, then builds a new AteneumConnector, or its own Chilkat.Http request for the price
 * list. Any exception becomes a false result with its message in ErrMsg. The product,
 * price-and-stock and parameter downloads differ only in which connector method they call. The
 * static GetZdjecie builds an instance itself and turns a bare .jpg name into the large-image URL
 * before downloading.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Chilkat;
using Newtonsoft.Json;
using calbetro.WSDL;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.Ateneum
{
    class online
    {
        private string login;
        private string haslo;
        private string cennikUrl;
        private string app;
        private string sklep;

        /// <summary>
        /// Set only on failure and never cleared, so it holds the message of the most recent
        /// failure.
        /// </summary>
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.app = app;
            this.sklep = idUstawienia;
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginAteneum", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdAteneum", true, Conn);
            cennikUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoCennikaAteneum", true, Conn);
        }

        /// <summary>
        /// Blank credentials fail without any network call; otherwise the connector's product-list
        /// download decides the result.
        /// </summary>
        public bool GetCheck()
        {
            bool result = true;

            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i klucz API nie mogą być puste";
            }
            else
            {
                try
                {
                    AteneumConnector ateneum = new AteneumConnector(login, haslo);

                    result = ateneum.SprawdzDane();
                }
                catch (Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }

            return result;
        }

        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i klucz API nie mogą być puste";
            }
            else
            {
                try
                {
                    AteneumConnector ateneum = new AteneumConnector(login, haslo);

                    // true selects the full database CSV download.
                    result = ateneum.PobierzProdukty(true, _file, backgroundWorker);
                }
                catch (Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }

            return result;
        }

        public bool GetCenyOrazStany(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i klucz API nie mogą być puste";
            }
            else
            {
                try
                {
                    AteneumConnector ateneum = new AteneumConnector(login, haslo);

                    // false selects the prices and stock text download, written to _file.
                    result = ateneum.PobierzProdukty(false, _file, backgroundWorker);
                }
                catch (Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }

            return result;
        }

        public bool GetParametry(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i klucz API nie mogą być puste"; 
            }
            else
            {
                try
                {
                    AteneumConnector ateneum = new AteneumConnector(login, haslo);

                    // Downloads one parameter record per id listed by the distributor; an empty id
                    // list throws and ends here as ErrMsg.
                    result = ateneum.PobierzParametry(_file, backgroundWorker);
                }
                catch (Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }

            return result;
        }

        public bool GetCennik(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            // The price list needs both the credentials and the registry link, and each missing
            // value gets its own message.
            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i klucz API nie mogą być puste";
            }
            else if (string.IsNullOrWhiteSpace(cennikUrl))
            {
                result = false;
                ErrMsg = "Link do cennika jest wymagany!";
            }
            else
            {
                try
                {
                    Chilkat.Http http = new Chilkat.Http();

                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.Login = login;
                        http.Password = haslo;
                        http.UserAgent = webserwisy.UserAgent;
                        http.UseIEProxy = true;

                        // A failed download is turned into an exception, with a specific message
                        // for HTTP 401 and otherwise the server's status text. The catch below
                        // then turns either into false plus ErrMsg.
                        if (!http.Download(cennikUrl, _file))
                        {
                            if (http.LastStatus == 401)
                            {
                                throw new Exception("Błędne dane autoryzacyjne");
                            }
                            else
                            {
                                throw new Exception(http.LastStatusText);
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                catch(Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates an instance from the registry settings and downloads one image to _file.
        /// </summary>
        public static bool GetZdjecie(string _file, string _url, string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            online ateneum = new online(_registry_Logowanie, app, Conn, idUstawienia);

            if (!_url.Contains("dbupdate") && _url.Contains(".jpg"))
            {
                _url = string.Format("http://ateneum.net.pl/dbupdate/imagelarge.php?id={0}", _url.Replace(".jpg", string.Empty));
            }

            return ateneum.GetZdjecie(_file, _url);
        }

        /// <summary>
        /// Downloads one image through the connector, which rewrites image.php URLs to their large
        /// variant.
        /// </summary>
        public bool GetZdjecie(string _file, string _url)
        {
            var result = true;

            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
            {
                result = false;
                ErrMsg = "Login i klucz API nie mogą być puste";
            }
            else
            {
                try
                {
                    AteneumConnector ateneum = new AteneumConnector(login, haslo);

                    result = ateneum.PobierzZdjecie(_file, _url);
                }
                catch (Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }

            return result;
        }
    }
}
