/*
 * Records each carrier SOAP call as a WCF client message inspector. BeforeSendRequest copies the
 * outgoing message, notes the endpoint address and start time, and starts a stopwatch. It returns
 * that record as correlation state, which WCF hands back to AfterReceiveReply for the same call.
 * AfterReceiveReply stops the clock, copies the reply, reads the HTTP status and passes all of it,
 * with the connection string and access token, to ERPBOX.SaveRequest.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace ixraLio.Parcel.Connection
{
    /// <summary>
    /// Zapisuje każde zapytanie SOAP przewoźnika z odpowiedzią, adresem, czasem i kodem HTTP tak jak
    /// klienci REST w trybie debugowania (ERPBOX.SaveRequest).
    /// </summary>
    public class SoapLoggerInspector : IClientMessageInspector
    {
        private readonly string _connStr;
        private readonly string _accessToken;

        public SoapLoggerInspector(string connStr, string accessToken)
        {
            _connStr = connStr;
            _accessToken = accessToken;
        }

        private class Zapytanie
        {
            public string Request;
            public string Url;
            public DateTime Start;
            public Stopwatch Czas;
        }

        /// <summary>
        /// Whatever this returns comes back as correlationState in AfterReceiveReply, which is how
        /// the request text and timing reach the log.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Wiadomość da się przeczytać tylko raz, więc dalej idzie jej kopia.
            MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
            // Buffering consumes the original message, so request must be replaced with a fresh
            // copy or the channel would send a spent message; the second copy is turned into text.
            request = buffer.CreateMessage();
            return new Zapytanie
            {
                Request = buffer.CreateMessage().ToString(),
                Url = channel?.RemoteAddress?.Uri?.ToString() ?? string.Empty,
                Start = DateTime.Now,
                Czas = Stopwatch.StartNew()
            };
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            var zapytanie = correlationState as Zapytanie;
            // Without the record from BeforeSendRequest nothing is logged.
            if (zapytanie == null)
                return;
            zapytanie.Czas.Stop();

            MessageBuffer buffer = reply.CreateBufferedCopy(int.MaxValue);
            reply = buffer.CreateMessage();
            // Stays 0 when the reply carries no HTTP response property.
            int httpCode = 0;
            if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out object http) && http is HttpResponseMessageProperty odpowiedz)
                httpCode = (int)odpowiedz.StatusCode;

            Eksport.Shops.ERPBOX.SaveRequest(new Eksport.Shops.ERPBOX.InputRequest()
            {
                API = _accessToken ?? string.Empty,
                Request = zapytanie.Request,
                Response = buffer.CreateMessage().ToString(),
                Url = zapytanie.Url,
                ConnStr = _connStr,
                StartExecution = zapytanie.Start,
                ExecuteTime = (decimal)zapytanie.Czas.Elapsed.TotalSeconds,
                HttpCode = httpCode
            }, 0);
        }
    }
}
