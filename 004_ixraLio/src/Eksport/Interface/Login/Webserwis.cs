/*
 * Checks login data against a shop over HTTP. Sprawdz posts the login and password from Wejscie as
 * form parameters to the address GenerateUrl builds, then reads the XML reply and reports success
 * only when its /koperta/error node holds 0. On failure it leaves a text in ErrMsg for the caller.
 * The warehouse members return empty lists and evLog starts empty; nothing here fills them.
 */
using System;
using System.Xml;
using ixraLio.Eksport.Shops;
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    class Webserwis : ILogin
    {
        #region ILogin Members

        public Eksport.Interface.input Wejscie { get; set; }
        public bool ModRewrite { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// Wejscie must be set before the call, since its Url, Login and Pwd feed the request.
        /// Outcomes: a transport error, an error node other than 0 (with the msg text or a fixed
        /// fallback), unparsable XML, or a missing error node, which returns false but leaves
        /// ErrMsg empty.
        /// </summary>
        public bool Sprawdz()
        {
            // usuwam zawartość zmiennej odpowiedzialnej za przechowywanie informacji o błędach
            ErrMsg = string.Empty;
            bool wynik = false;

            var response = new Shops.NewWebservice(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia)
            {
                POSTParams =
                 {
                     new SendHelper.Params{paramName="auth_user", paramValue=Wejscie.Login},
                     new SendHelper.Params{paramName="auth_pwd", paramValue=Wejscie.Pwd}
                 }
            }.POST(GenerateUrl(Metody.Autoryzacja));
            string xml = response.BodyStr;

            if (response.Error) // błąd połączenia
            {
                ErrMsg = string.Format("Błąd podczas połączenia. {0}Opis: {1}", Environment.NewLine, response.ErrMsg);
                wynik = false;
            }
            else
            {
                XmlNode error = null;
                XmlNode msg = null;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);

                    error = doc.SelectSingleNode("/koperta/error");
                    msg = doc.SelectSingleNode("/koperta/msg");

                    if (error != null)
                    {
                        if (error.InnerText == "0")
                        {
                            wynik = true;
                        }
                        else
                        {
                            wynik = false;
                            ErrMsg = msg != null ? msg.InnerText : "Brak komunikatu w pliku XML.";
                        }
                    }
                    else
                        wynik = false;
                    
                }
                catch (Exception ex)
                {
                    ErrMsg = "Błędna składnia XML. " + Environment.NewLine + ex.Message;
                    wynik = false;
                }
                finally
                {
                    error = null;
                    msg = null;
                }
            }

            return wynik;
        }

        #endregion

        #region ILogin Members

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();

        public List<Warehouse> GetWarehouse()
        {
            // Returns a new empty list on each call and does not touch the Warehouses property.
            return new List<Warehouse>();
        }
        #endregion

        #region ILogin Members


        public List<EventLogHelper> evLog { get;  set; } = new List<EventLogHelper>();

        #endregion

        /// <summary>
        /// Metoda pozwala na wygenerowanie adresu na podstawie wybranego typu metody
        /// </summary>
        /// <param name="metoda">Typ metody</param>
        protected virtual string GenerateUrl(Metody metoda)
        {
            // Wejscie.Url is used as a prefix unchanged, so it must already end with a separator:
            // with base shop/ the result is shop/zaloguj.htm when ModRewrite is on and
            // shop/?action=dostep otherwise. Any other method value yields an empty string.
            if (metoda == Metody.Autoryzacja)
            {
                if (ModRewrite)
                    return string.Format("{0}zaloguj.htm", Wejscie.Url);
                else
                    return string.Format("{0}?action=dostep", Wejscie.Url);
            }
            return string.Empty;
        }
    }
}
