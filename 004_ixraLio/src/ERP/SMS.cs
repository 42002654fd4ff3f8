/*
 * Sends a text message over HTTP with the Chilkat library, and looks up a recipient phone number
 * in two ERP databases. The constructor copies sender settings from a settings object. Send posts
 * a form to a primary endpoint and reads the JSON reply into ResponseObject and ErrorObject. On a
 * non-200 or empty reply it retries once against a backup endpoint, and the static ErrorCount
 * limits that retry to one. GetSubiektMail and GetWaproMail each run one SQL query and return an
 * empty string when nothing matches or the query fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;

namespace ixraLio.ERP
{
    public class SMS
    {
        /// <summary>
        /// login is sent as the bearer token in the Authorization header built by Send.
        /// </summary>
        private string login = string.Empty;
        private string pwd = string.Empty;
        /// <summary>
        /// name is posted as the from parameter of every message.
        /// </summary>
        private string name = string.Empty;
        private string numer = string.Empty;
        private bool eco;
        private bool on;
        /// <summary>
        /// Static, so one counter is shared by every SMS instance. A non-backup Send sets it to 0,
        /// and the first failed reply raises it to 1, which stops a second retry.
        /// </summary>
        private static int ErrorCount;
        public int To {
            get; set;
        }
        public string ErrMsg {
            get; set;
        }
        public SMS(bralaVik.Rejestry.Helpers.SMS uSMS, int idUstawienia)
        {
            login = uSMS.Login;
            name = uSMS.Name;
            numer = uSMS.Numer;
            on = uSMS.On;
            eco = uSMS.Eco;
        }
        /// <summary>
        /// Reads only the On flag from the settings, so callers can check it before building an SMS
        /// instance.
        /// </summary>
        public static bool CzyWyslac(bralaVik.Rejestry.Helpers.SMS uSMS)
        {
            return uSMS.On;
        }

        /// <summary>
        /// Returns true for a 200 reply with a body unless the parsed count is 0 and an error
        /// object was read. ErrMsg is cleared on entry, and it stays empty if the unlock fails or
        /// if both endpoints give a non-200 or empty reply.
        /// </summary>
        public bool Send(string _dokogo, string _tresc, bool backup = false)
        {
            bool result = false;
            ErrMsg = string.Empty;
            try
            {
                string ENDPOINT_URL = "https://api.smsapi.pl/sms.do?format=json";
                // backup is true only on the internal retry below, so a caller's call always
                // resets ErrorCount and gets its own single retry.
                if (backup)
                {
                    ENDPOINT_URL = "https://api2.smsapi.pl/sms.do?format=json";
                }
                else
                {
                    ErrorCount = 0;
                }
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;
                    // If unlocking fails, nothing is sent and false is returned.
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                        req.AddHeader("Authorization", "Bearer " + login);
                        req.HttpVerb = "POST";
                        req.ContentType = "application/x-www-form-urlencoded";
                        req.Path = "/sms.do";
                        req.AddParam("to", _dokogo);
                        req.AddParam("from", name);
                        // Only lowercase Polish letters are converted here, so they arrive as
                        // plain ASCII.
                        req.AddParam("message", PolskieZnaki(_tresc));
                        req.AddParam("encoding", "utf-8");
                        req.AddParam("normalize", "1");
                        req.AddParam("format", "json");
                        using (Chilkat.HttpResponse resp = http.PostUrlEncoded(ENDPOINT_URL, req))
                        {
                            if (resp.StatusCode == 200 && string.IsNullOrWhiteSpace(resp.BodyStr) == false)
                            {
                                // Both shapes are read from the same body, and an error reply has
                                // no count field, so count stays 0. Example: the body
                                // {"error":14,"message":"X"} gives count 0 and error.error 14, so
                                // ErrMsg becomes X followed by the sender-name hint.
                                ResponseObject obj = JsonConvert.DeserializeObject<ResponseObject>(resp.BodyStr);
                                ErrorObject error = JsonConvert.DeserializeObject<ErrorObject>(resp.BodyStr);
                                if (obj.count == 0 && error != null)
                                {
                                    result = false;
                                    ErrMsg = error.message;
                                    if (error.error == 14)
                                    {
                                        ErrMsg += ". W pole Nazwa wysyłającego wpisz po Info.";
                                    }
                                }
                                else
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                // Example: the primary endpoint answers 500, so ErrorCount goes
                                // from 0 to 1 and Send reruns with backup true. If the backup also
                                // answers 500, ErrorCount is already 1, so that call returns false
                                // without another retry.
                                if (ErrorCount == 0)
                                {
                                    ErrorCount++;
                                    result = Send(_dokogo, _tresc, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends here as false with its message, including one from a null
                // _tresc in PolskieZnaki or from an unparsable body.
                ErrMsg = "Exception. Opis: " + e.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Uppercase Polish letters pass through unchanged. Example: łódź becomes lodz.
        /// </summary>
        private string PolskieZnaki(string _tresc)
        {
            return _tresc.Replace("ó", "o")
                .Replace("ż", "z")
                .Replace("ź", "z")
                .Replace("ś", "s")
                .Replace("ę", "e")
                .Replace("ą", "a")
                .Replace("ć", "c")
                .Replace("ł", "l")
                .Replace("ń", "n");
        }
        /// <summary>
        /// Returns the first phone number of length 9 or 11 that is not a fax, taken from the
        /// type-1 address of the recipient of document _id. ISNULL makes the query return an empty
        /// string when no phone matches, and any exception also gives an empty string.
        /// </summary>
        public static string GetSubiektMail(int _id, string ConnStrEmo)
        {
            string _sql = "Select ISNULL((select TOP 1 tel_Numer from dok__Dokument Inner JOIN adr__Ewid on (adr_IdObiektu=dok_OdbiorcaId and adr_TypAdresu=1) Inner JOIN  tel__Ewid on (tel_IdAdresu=adr_Id and tel_Faks=0 and (LEN(tel_Numer)=9 or LEN(tel_Numer)=11))  Where dok_Id=@p0), '') as Telefon";
            string tel = string.Empty;
            try
            {
                using (DataNew.ModelERP db = new DataNew.ModelERP(ConnStrEmo))
                {
                    // _id is bound to @p0 as a query parameter, not concatenated into the SQL.
                    tel = db.Database.SqlQuery<string>(_sql, _id).FirstOrDefault();
                }
            }
            catch
            {
                tel = string.Empty;
            }
            return tel;
        }
        /// <summary>
        /// Same contract as GetSubiektMail, but reads TEL_KOM from a contact of the contractor on
        /// order _id.
        /// </summary>
        public static string GetWaproMail(int _id, string ConnStrEmo)
        {

            string _sql = "Select ISNULL((select TOP 1 TEL_KOM from ZAMOWIENIE inner JOIN  KONTAKT on (ZAMOWIENIE.ID_KONTRAHENTA=KONTAKT.ID_KONTRAHENTA and (LEN(TEL_KOM)=9 or LEN(TEL_KOM)=11)) Where ID_ZAMOWIENIA=@p0), '') as Telefon";
            string tel = string.Empty;
            try
            {
                using (DataNew.ModelERP db = new DataNew.ModelERP(ConnStrEmo))
                {
                    tel = db.Database.SqlQuery<string>(_sql, _id).FirstOrDefault();
                }
            }
            catch
            {
                tel = string.Empty;
            }
            return tel;
        }

        /// <summary>
        /// Names follow the JSON keys of a success reply, and Send tests only count.
        /// </summary>
        public class ResponseObject
        {
            public int count { get; set; }
            public List<List> list { get; set; }
        }

        public class List
        {
            public string id { get; set; }
            public float points { get; set; }
            public string number { get; set; }
            public int date_sent { get; set; }
            public string submitted_number { get; set; }
            public string status { get; set; }
            public object error { get; set; }
            public object idx { get; set; }
        }

        /// <summary>
        /// Filled from the same body as ResponseObject, and error code 14 gets an extra hint in
        /// Send.
        /// </summary>
        public class ErrorObject
        {
            public int error { get; set; }
            public string message { get; set; }
        }


        public class Body
        {
            public string to { get; set; }
            public string from { get; set; }
            public string message { get; set; }
        }
    }
}
