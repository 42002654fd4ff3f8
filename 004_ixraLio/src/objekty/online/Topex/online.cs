/*
 * Fetches Topex catalog and price files by posting a small XML request and saving the reply to
 * disk. The constructor reads credentials and a sandbox flag through rejestry. The flag picks the
 * environment name sent in the body and whether the request targets the parsed sandbox address or
 * a fixed production host. GetDuzyXML and GetCenyOrazStanyXML differ only in the request type
 * passed to GetFile, which builds the body with GenerateParams into the shared xmlBody field
 * before sending. GetCheck runs one price download into a temp file as its test.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Topex
{
    public class online
    {
        /// <summary>
        /// UserID przypisany do klienta
        /// </summary>
        private string UserId { get; set; }

        /// <summary>
        /// Hasło klienta
        /// </summary>
        private string Password { get; set; }

        /// <summary>
        /// Generuję odpowiednie endpointy na produkcji lub sandboxie
        /// </summary>
        private string ApiEndPoint
        {
            get
            {
                // Read only when SandBox is on, in which case GetFile parses this address for
                // host, port, scheme and path. In production, GetFile uses its own fixed host and
                // path instead.
                if (!this.SandBox)
                {
                    //docelowy endpoint serwera
                    return "https://esb.gtx-group.com/api/send[?decode=1]";

                }
                else
                {
                    //endpoint sandboxa
                    return "http://webservice.grupatopex.com/php/api/testApiRequest.php";

                }
            }
        }

        /// <summary>
        /// Środowisko przekazywane do API
        /// </summary>
        private string Enviroment
        {
            get
            {
                // Sent as the Enviroment attribute of the request root, so it follows the same
                // SandBox flag that picks the endpoint.
                if (!this.SandBox)
                {
                    return "PROD";
                }
                else
                {
                    return "TEST";
                }
            }
        }

        private bool SandBox;
        /// <summary>
        /// Starts empty and is written only by GetCheck when both credentials are blank; GetFile
        /// does not set it.
        /// </summary>
        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
        }

        /// <summary>
        /// Holds the body built by GenerateParams and read by GetFile. Each GetFile call rebuilds
        /// it before sending, so it reflects the latest method.
        /// </summary>
        private string xmlBody = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.UserId = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TopexNazwaKlienta", true, Conn);
            this.Password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TopexHasloKlienta", true, Conn);
            // Only the exact text "True" turns sandbox mode on; "true", "1", an empty value or
            // null all give production.
            this.SandBox = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TopexSandbox", true, Conn) == "True" ? true : false;

        }

        /// <summary>
        /// Generator XML do przesłania do API
        /// </summary>
        /// <param name="method"></param>
        private void GenerateParams(string method)
        {
            // For example, method "Prices" in sandbox mode gives an Input root with Client =
            // UserId, Enviroment = "TEST" and a Request child whose Type is "Prices".
            // ConversionHelper turns that into the string GetFile posts.
            Request.Input input = new Request.Input();//root
            input.Client = this.UserId;
            input.Enviroment = this.Enviroment;
            input.Request = new Request.InputRequest();
            input.Request.Type = method;
            xmlBody = ixraLio.Helpers.ConversionHelper.ConvertToXMLString(input);

        }

        /// <summary>
        /// Uniwersalna metoda pobierająca pliki z dowolnego endpointa
        /// </summary>
        /// <param name="_fileOut"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public bool GetFile(string _fileOut, string method)
        {
            //Początek wymiany danych
            Chilkat.Http http1 = new Chilkat.Http();
            // The body is rebuilt before the unlock check, so xmlBody changes even when the call
            // then returns false.
            GenerateParams(method);

            //Odwołanie do komponentu + sprawdzenie autoryzacji
            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {

                http1.UrlDecode("utf-8");
                http1.UseIEProxy = true;
                http1.FollowRedirects = true;
                // The same UserId and Password go out as HTTP Basic credentials, while UserId
                // alone also appears as Client inside the body.
                http1.BasicAuth = true;//mechanizm autoryzacji HTTP
                http1.Login = this.UserId;
                http1.Password = this.Password;
                http1.ConnectTimeout = 0;
                http1.ReadTimeout = 0;
                http1.CookieDir = "memory";
                http1.SendCookies = true;
                http1.SaveCookies = true;
                http1.UserAgent = ixraLio.webserwisy.UserAgent;

                //ustawienie HTTP requesta
                Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                req.HttpVerb = "POST";
                // In sandbox mode, the parsed address supplies the path, host, port and TLS
                // choice. In production, the path and host are fixed and the request goes to port
                // 443 over TLS.
                var sandboxUri = this.SandBox ? new Uri(this.ApiEndPoint) : null;
                req.Path = sandboxUri != null ? sandboxUri.AbsolutePath : "/api/send";
                req.AddParam("decode", "1");
                req.LoadBodyFromString(this.xmlBody, "utf-8");
                req.ContentType = "application/xml";

                var resp = sandboxUri != null
                    ? http1.SynchronousRequest(sandboxUri.Host, sandboxUri.Port, sandboxUri.Scheme == Uri.UriSchemeHttps, req)
                    : http1.SynchronousRequest("esb.gtx-group.com", 443, true, req);
                // Success needs all four checks: the call succeeded, a response exists, the status
                // is 200 to 299 and the body is not blank. For example, a 204 with an empty body
                // or any 500 gives false and writes no file.
                if (http1.LastMethodSuccess && resp != null && resp.StatusCode >= 200 && resp.StatusCode < 300 && !string.IsNullOrWhiteSpace(resp.BodyStr))
                {

                    // Replaces any existing file with the body text. File.WriteAllText writes
                    // UTF-8 without a byte-order mark, and an IO error propagates to the caller.
                    System.IO.File.WriteAllText(_fileOut, resp.BodyStr);

                    return true;
                }
                else
                    return false;
            }

            // Reached when the component unlock fails.
            return false;

        }

        /// <summary>
        /// Metoda używana do pobrania dużego pliku z danymi o produktach
        /// </summary>
        /// <returns></returns>
        public bool GetDuzyXML(string _fileOut)
        {

            // Same path as GetCenyOrazStanyXML, with request type "Catalog" instead of "Prices".
            return this.GetFile(_fileOut, "Catalog");
        }
        /// <summary>
        /// Metoda do pobrania nowych cen + stanów magazynowych
        /// </summary>
        /// <param name="_fileOut"></param>
        /// <returns></returns>
        public bool GetCenyOrazStanyXML(string _fileOut)
        {

            return this.GetFile(_fileOut, "Prices");
        }

        public bool GetCheck()
        {
            // The early exit needs both fields blank; with either one set, the check goes on to a
            // real price request.
            if (string.IsNullOrWhiteSpace(this.UserId) && string.IsNullOrWhiteSpace(this.Password))
            {
                this.errMsg = "Pole autoryzacyjne jest puste";

                return false;


            }
            else
            {
                // GetTempFileName creates an empty file that the price download overwrites, and
                // the file is deleted once the download returns.
                var _temp = Path.GetTempFileName();

                var result = GetCenyOrazStanyXML(_temp);
                System.IO.File.Delete(_temp);
                return result;

            }
        }

        /// <summary>
        /// Klasy używane do generowania stringa o odpowiednim formacie XML wygodnego dla API
        /// </summary>
        public class Request
        {
            /// <summary>
            /// Request root
            /// </summary>
            [System.SerializableAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
            public class Input
            {

                /// <summary>
                /// Serialized as a Request child element of Input, whose Type attribute carries the
                /// method passed to GenerateParams.
                /// </summary>
                private InputRequest requestField;

                private string clientField;

                private string enviromentField;

                /// <remarks/>
                public InputRequest Request
                {
                    get
                    {
                        return this.requestField;
                    }
                    set
                    {
                        this.requestField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlAttributeAttribute()]
                public string Client
                {
                    get
                    {
                        return this.clientField;
                    }
                    set
                    {
                        this.clientField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlAttributeAttribute()]
                public string Enviroment
                {
                    get
                    {
                        return this.enviromentField;
                    }
                    set
                    {
                        this.enviromentField = value;
                    }
                }
            }

            /// <remarks/>
            [System.SerializableAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class InputRequest
            {

                /// <summary>
                /// For example, "Catalog" or "Prices" from GetDuzyXML and GetCenyOrazStanyXML;
                /// GetFile passes any other method through unchanged.
                /// </summary>
                private string typeField;

                /// <remarks/>
                [System.Xml.Serialization.XmlAttributeAttribute()]
                public string Type
                {
                    get
                    {
                        return this.typeField;
                    }
                    set
                    {
                        this.typeField = value;
                    }
                }
            }
        }
    }
}
