/*
 * Posts an XML SOAP body with Chilkat and converts the reply to T, giving default(T) when
 * unlocking fails or conversion throws.
 */
using System;

namespace ixraLio.Eksport.Shops
{
    class MentatSOAP
    {
        public T DoRequest<T>(string url, string soapAction, string xml)
        {
            // The ?wsdl suffix is removed so the post goes to the service address itself.
            url = url.Replace(@"?wsdl", string.Empty);
            // Create a new Http object
            Chilkat.Http http = new Chilkat.Http();

            bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
            if (success != true)
            {
                return default(T);
            }
            http.UrlDecode(@"utf-8");
            http.FollowRedirects = true;
            http.BasicAuth = true;
            http.UseIEProxy = true;
            http.UserAgent = @"Apache-HttpClient/4.1.1 (java 1.5)";
            // SOAPAction is the cleaned URL, a "#" and soapAction.
            http.SetRequestHeader(@"SOAPAction", $@"{url}#{soapAction}");

            Chilkat.HttpResponse resp = new Chilkat.HttpResponse();
            resp = http.PostJson2(url, @"application/xml", xml);
            try
            {
                return ixraLio.Helpers.ConversionHelper.XMLStringToObject<T>(resp.BodyStr);
            }
            catch
            {
            }
            return default(T);
        }
    }
}
