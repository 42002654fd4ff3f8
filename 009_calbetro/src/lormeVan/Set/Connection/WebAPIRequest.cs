using System;
using calbetro.SharedCode;

namespace lormeVan.Set.Connection
{
    /// <summary>
    /// One POST to the ERP web service for the products and orders of program 7 (Produkty.WebAPI,
    /// Zamowienia.WebAPI): conn is the session id that WebAPI.Open got; without it nothing is sent.
    /// The answer is returned; a status other than 200, an exception or no session leave their
    /// reason in errMsg.
    /// </summary>
    internal static class WebAPIRequest
    {
        internal static T Post<T>(object conn, string urlAPI, int timeout, string resource, object body, out string errMsg) where T : class
        {
            errMsg = string.Empty;
            if (conn == null)
            {
                errMsg = "Brak połączenia z usługą ERP.";
                return null;
            }
            try
            {
                WebClient webApiClient = new WebClient("", urlAPI, timeout);
                T res = webApiClient.DoRequest<T>(resource, RESTHttpClient.TypeREST.POST, body, RESTHttpClient.ContentType.ApplicationJson);
                if (webApiClient.LastStatusCode != 200)
                    errMsg = string.Format("Url: {2}. Kod połączenia: {0}. Odpowiedź: {1}", webApiClient.LastStatusCode, webApiClient.LastResponseBody, urlAPI);
                return res;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return null;
            }
        }
    }
}
