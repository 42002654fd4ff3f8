using System;
using System.IO;
using System.Net;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;

namespace ixraLio.objekty
{
   /// <summary>
   /// Wrapper over HttpWebRequest with per-instance settings. Most methods catch exceptions, put
   /// the message in Error and return empty or null. GETResponse and POSTResponse let exceptions
   /// reach the caller.
   /// </summary>
   public class webserwis
   {

      private const int BUFFER_SIZE = 1024;

      /// <summary>
      /// autoryzacja - wskazuje na login i hasło użytkownika, jeżeli po stronie serwera jest włączone uwierzytelnianie za pomocą żądania nagłówka "WWW-Authenticate"
      /// </summary>
      private NetworkCredential auth;
      public NetworkCredential Auth { get { return auth; } set { auth = value; } }

      /// <summary>
      /// komunikat o bledzie podczas wykonywania funkcji POST lub GET
      /// </summary>
      private string error = String.Empty;
      /// <summary>
      /// Cleared only by GETResponse, POST, POSTResponse and the one-argument CreateRequest. Other
      /// methods only overwrite it on failure, so it may hold an earlier message.
      /// </summary>
      public string Error { get { return error; } }

      /// <summary>
      /// sygnatura UserAgent definiowana przez programistę
      /// </summary>
      private string userAgent = webserwisy.UserAgent;
      public string EmoUserAgent { get { return userAgent; } set { userAgent = value; } }

      /// <summary>
      /// obsluga - ciastek - domyslnie ciastka nie sa obslugiwane
      /// </summary>
      private CookieContainer ciastko = new CookieContainer();
      /// <summary>
      /// CreateRequest, PUT and FilePOST always attach this container; GET, GETResponse and HEAD
      /// attach it only when Use_cookies is true.
      /// </summary>
      public CookieContainer Ciastko { get { return ciastko; } set { ciastko = value; } }

      /// <summary>
      /// serwer proxy z ktorego powinno sie korzystać podczas nawigowania pomiedzy podstronami
      /// </summary>
      private WebProxy proxy;
      public WebProxy Proxy { get { return proxy; } set { proxy = value; } }

      /// <summary>
      /// obsluga ciastek ? - true - ciastka sa obslugiwane - niezalecane na poziomie webserwisy !!, ale przydatne 
      /// podczas obslugi sesji
      /// </summary>
      private bool use_cookies;
      public bool Use_cookies { get { return use_cookies; } set { use_cookies = value; } }

      /// <summary>
      /// kodowanie skorzystane - UTF-8
      /// </summary>
      private System.Text.Encoding kodowanie = System.Text.Encoding.UTF8;
      public System.Text.Encoding Kodowanie { get { return kodowanie; } set { kodowanie = value; } }

      /// <summary>
      /// sterowanie przechwyceniem przekierowan do konkretnego adresu
      /// true - axample.com/a.php?id=1 => 301 => example.com/hello_word/ 
      /// pozwol lub zezwol na przechwwytenie adresow docelowych
      /// dla adresow przekierowujacych zmiany lokacji (zapytanie wystawiane przez serwer, a nie przez dokument o wskazania lokacji i ew. wyciagniecie adresu z naglowka)
      /// default : true - przechwytuj (zalecany)
      /// </summary>
      private bool redirect = true;
      public bool Redirect { get { return redirect; } set { redirect = value; } }

      /// <summary>
      /// wlaczyc obsluge SSL - czyli uzycie certyfikatu SSL - potwierdzenie czy certyfikat jest wlaczony
      /// </summary>
      private bool sslcert = false;
      public bool SSLcert { get { return sslcert; } set { sslcert = value; } }

      /// <summary>
      /// Naglowek ContentType - pozwala na zmiane wartości nagłówka ContentType - wartosc default "application/x-www-form-urlencoded"
      /// </summary>
      private string contentType = "application/x-www-form-urlencoded";
      public string ContentType { get { return contentType; } set { contentType = value; } }

      /// <summary>
      /// ustawienia naglowka "COOKIE" - w postaci klucz=wartosc;...;klucz=wartosc;
      /// </summary>
      private string cookieHeader = String.Empty;
      /// <summary>
      /// Sent as a raw Cookie header in addition to any cookies from the container.
      /// </summary>
      public string CookieHeader { get { return cookieHeader; } set { cookieHeader = value; } }

      /// <summary>
      /// automatyczna dekompresja odpowiedzi : AutomaticDecompression=DecompressionMethods.GZip | DecompressionMethods.Deflate;
      /// </summary>
      private System.Net.DecompressionMethods automaticDecompression;
      /// <summary>
      /// Defaults to no decompression. It is applied only by GET and the CreateRequest overloads.
      /// </summary>
      public System.Net.DecompressionMethods AutomaticDecompression { get { return automaticDecompression; } set { automaticDecompression = value; } }

      /// <summary>
      /// czas w ms z przekroczeniu ktorego nastapi zamknienie połaczenia - defaut 180000 ms
      /// </summary>
      public int timeOut = 180000;
      /// <summary>
      /// Milliseconds; 180000 ms is 3 minutes. DELETE and GetCookieHeader do not apply it.
      /// </summary>
      public int TimeOut { get { return timeOut; } set { timeOut = value; } }

      /// <summary>
      /// Dodanie certyfikatu autoryzującego - wlącza autoryzacje każdorazowo wykonywanego zapytania o ile istnieje
      /// </summary>
      private bool authCertyficate;
      public bool AuthCertyficate { get { return authCertyficate; } set { authCertyficate = value; } }

      /// <summary>
      /// Attached to requests only when AuthCertyficate is true.
      /// </summary>
      private System.Security.Cryptography.X509Certificates.X509Certificate certyficate = new X509Certificate();
      public X509Certificate Certyficate { get { return certyficate; } set { certyficate = value; } }

      /// <summary>
      /// prosta obsluga połączeń
      /// </summary>
      public webserwis()
      {
      }

      /// <summary>
      /// przygotowanie zapytania o zdjecie i utworzenie pliku temp
      /// </summary>
      /// <param name="uri">URI</param>
      /// <returns>sciezka do pliku tymczasowego</returns>
      public string GETimg(string uri)
      {
         // Creates a zero-byte file on disk. The path is returned even when an error is recorded,
         // and deleting it is left to the caller.
         string temp = Path.GetTempFileName().ToString();
         // A process-wide static: request bodies go out without waiting for a 100-Continue reply,
         // for every request in the process.
         System.Net.ServicePointManager.Expect100Continue = false;
         try
         {
            if (sslcert)
            {
               // Adds to a process-wide static delegate, so every call with sslcert adds another
               // copy and all later HTTPS requests in the process pass through it.
               System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            }
            CookieContainer emo_cookies = new CookieContainer();

            HttpWebRequest pobierzDoPliku = (HttpWebRequest)HttpWebRequest.Create(uri);
            pobierzDoPliku.UserAgent = userAgent;
            pobierzDoPliku.Credentials = auth;
            pobierzDoPliku.PreAuthenticate = true;
            pobierzDoPliku.CookieContainer = emo_cookies;
            pobierzDoPliku.Timeout = timeOut;
         }
         catch (Exception err)
         {
            error = err.Message;
         }
         finally
         {
         }
         return temp;
      }

      /// <summary>
      /// prosta metoda GET dla łączy
      /// </summary>
      /// <param name="uri">URI</param>
      /// <returns>wynik zwrocony metoda GET przez serwer</returns>
      public string GET(string uri)
      {
         string apiResult = string.Empty;  // zmienna docelowa zwracajaca wynik pobrania

         ServicePointManager.Expect100Continue = false;

         try
         {
            // utwórz obiekt prosby - z wzorca uri
            HttpWebRequest pobierzDane = (HttpWebRequest)HttpWebRequest.Create(uri);
            if (sslcert)
            {
               System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            }
            if (authCertyficate)
               pobierzDane.ClientCertificates.Add(certyficate); // dodanie certyfikatu do zapytania

            pobierzDane.UserAgent = userAgent;
            pobierzDane.Credentials = auth;
            pobierzDane.PreAuthenticate = true;
            pobierzDane.AllowAutoRedirect = redirect;

            #region AutomaticDecompression

            // Done inside the request so that the gzip or deflate body is decoded before
            // StreamReader reads it.
            pobierzDane.AutomaticDecompression = automaticDecompression;

            #endregion
            pobierzDane.Timeout = timeOut;

            // cookies
            if (use_cookies == true)
               pobierzDane.CookieContainer = ciastko;

            if (this.cookieHeader != string.Empty)
               pobierzDane.Headers.Add("Cookie", cookieHeader);


            // GetResponse throws on 4xx and 5xx statuses, so error bodies are never returned:
            // Error gets the message and the result stays empty.
            using (WebResponse Response = pobierzDane.GetResponse())
            {
               // odpowiedz + zmiana kodowania odpowiedzi
               using (StreamReader sr = new StreamReader(Response.GetResponseStream(), kodowanie))
               {
                  apiResult = sr.ReadToEnd().Trim();
               }
            }
         }
         catch (Exception err)
         {
            error = err.Message;
         }
         return apiResult;
      }

      /// <summary>
      /// Exceptions, including HTTP error statuses, go to the caller, who must dispose the
      /// response. AutomaticDecompression is not applied here.
      /// </summary>
      public WebResponse GETResponse(string uri)
      {
         ServicePointManager.Expect100Continue = false;

         error = String.Empty;
         if (sslcert)
         {
            System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
         }

         HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(uri);
         Request.UserAgent = userAgent;
         Request.Credentials = auth;
         Request.PreAuthenticate = true;
         Request.AllowAutoRedirect = redirect;
         Request.Timeout = timeOut;
         if (authCertyficate)
            Request.ClientCertificates.Add(certyficate); // dodanie certyfikatu do zapytania

         if (use_cookies == true)
            Request.CookieContainer = ciastko;

         if (this.cookieHeader != string.Empty)
            Request.Headers.Add("Cookie", this.cookieHeader);

         return Request.GetResponse();
      }

      /// <summary>
      /// Metoda Post
      /// </summary>
      /// <param name="uri">wskaznik do pliku postu</param>
      /// <param name="parametry">parametry postu</param>
      public string POST(string uri, string parametry)
      {
         string apiResult = String.Empty;
         error = String.Empty;

         ServicePointManager.Expect100Continue = false;

         try
         {
            // The validation handler is also added for URIs containing one fixed host fragment,
            // even when sslcert is false.
            if (sslcert || uri.Contains("redcart.pl"))
            {
               System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            }

            using (HttpWebResponse WebResponse = (HttpWebResponse)CreateRequest(uri, parametry).GetResponse())
            {
               using (StreamReader sr = new StreamReader(WebResponse.GetResponseStream(), kodowanie))
               {
                  apiResult = sr.ReadToEnd().Trim();
               }
            }
         }
         catch (Exception Exception)
         {
            error = Exception.Message;
         }
         return apiResult;
      }

      /// <summary>
      /// Metoda Post
      /// </summary>
      /// <param name="uri">wskaznik do pliku postu</param>
      /// <param name="parametry">parametry postu</param>
      public WebResponse POSTResponse(string uri, string parametry)
      {
         error = String.Empty;

         ServicePointManager.Expect100Continue = false;

         if (sslcert)
         {
            System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
         }
         return CreateRequest(uri, parametry).GetResponse();
      }

      /// <summary>
      /// A POST request with every header set but no body and no ContentLength.
      /// </summary>
      private HttpWebRequest CreateRequest(string requestUri)
      {
         error = String.Empty;
         HttpWebRequest HttpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);

         HttpWebRequest.Timeout = timeOut;
         HttpWebRequest.UserAgent = userAgent;
         HttpWebRequest.Method = "POST";
         HttpWebRequest.PreAuthenticate = true;
         HttpWebRequest.ContentType = contentType;

         HttpWebRequest.AutomaticDecompression = automaticDecompression;

         HttpWebRequest.CookieContainer = ciastko;
         HttpWebRequest.AllowAutoRedirect = redirect;
         HttpWebRequest.Credentials = auth;

         if (this.cookieHeader != string.Empty)
         {
            HttpWebRequest.Headers.Add("Cookie", this.cookieHeader);
         }
         if (authCertyficate)
            HttpWebRequest.ClientCertificates.Add(certyficate); // dodanie certyfikatu do zapytania

         return HttpWebRequest;
      }

      /// <summary>
      /// Every header must be set before AddParametersToRequest, because once the request stream is
      /// opened the headers can no longer be changed.
      /// </summary>
      private HttpWebRequest CreateRequest(string requestUri, string parametry)
      {
         HttpWebRequest HttpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);

         HttpWebRequest.Timeout = timeOut;
         HttpWebRequest.UserAgent = userAgent;
         HttpWebRequest.Method = "POST";
         HttpWebRequest.PreAuthenticate = true;
         HttpWebRequest.ContentType = contentType;

         HttpWebRequest.AutomaticDecompression = automaticDecompression;

         HttpWebRequest.CookieContainer = ciastko;
         HttpWebRequest.AllowAutoRedirect = redirect;
         HttpWebRequest.Credentials = auth;

         if (this.cookieHeader != string.Empty)
         {
            HttpWebRequest.Headers.Add("Cookie", this.cookieHeader);
         }
         if (authCertyficate)
            HttpWebRequest.ClientCertificates.Add(certyficate); // dodanie certyfikatu do zapytania


         AddParametersToRequest(HttpWebRequest, parametry);

         return HttpWebRequest;
      }

      /// <summary>
      /// ContentLength counts bytes in kodowanie, not characters: "a=ż" is 3 characters but 4 bytes
      /// in UTF-8.
      /// </summary>
      private void AddParametersToRequest(HttpWebRequest request, string parametry)
      {
         // Turn our string into a byte array.
         byte[] postBytes = kodowanie.GetBytes(parametry);
         request.ContentLength = postBytes.Length;
         using (Stream requestStream = request.GetRequestStream())
         {
            requestStream.Write(postBytes, 0, postBytes.Length);
         }
      }

      /// <summary>
      /// metoda PUT dla łączy
      /// parametry w postaci "nazwa=wartosc&nazwa2=wartosc2"
      /// </summary>
      /// <param name="uri">URI</param>
      /// <returns>wynik zwrocony metoda PUT przez serwer</returns>
      public string PUT(string uri, string parametry)
      {
         HttpWebRequest HttpWebRequest;

         String apiResult = String.Empty; // zmienna docelowa zwracajaca wynik pobrania

         ServicePointManager.Expect100Continue = false;

         try
         { // nowy obiekt prosby

            if (sslcert)
            {
               System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            }
            HttpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            if (authCertyficate)
               HttpWebRequest.ClientCertificates.Add(certyficate); // dodanie certyfikatu do zapytania

            HttpWebRequest.Timeout = timeOut;
            HttpWebRequest.UserAgent = userAgent;
            HttpWebRequest.Method = "PUT";
            HttpWebRequest.PreAuthenticate = true;
            HttpWebRequest.ContentType = contentType;
            HttpWebRequest.CookieContainer = ciastko;
            HttpWebRequest.AllowAutoRedirect = redirect;
            HttpWebRequest.Credentials = auth;

            if (this.cookieHeader != string.Empty)
            {
               HttpWebRequest.Headers.Add("Cookie", this.cookieHeader);
            }

            // Turn our string into a byte array.
            byte[] postBytes = kodowanie.GetBytes(parametry);
            HttpWebRequest.ContentLength = postBytes.Length;

            // Get the request stream.
            Stream requestStream = HttpWebRequest.GetRequestStream();

            // Write the data to the request stream.
            requestStream.Write(postBytes, 0, postBytes.Length);
            requestStream.Close();

            // odpowiedz od serwera w postaci stream
            Stream objStream = ((System.Net.HttpWebResponse)HttpWebRequest.GetResponse()).GetResponseStream();

            apiResult = new StreamReader(objStream, kodowanie).ReadToEnd().Trim().ToString();
         }
         catch (Exception err)
         {
            error = err.Message; // obsuga błędów
         }
         finally
         {
            HttpWebRequest = null;
         }
         return apiResult;
      }

      /// <summary>
      /// metoda DELETE dla łączy
      /// </summary>
      /// <param name="uri">URI</param>
      /// <returns>wynik zwrocony metoda DELETE przez serwer</returns>
      public string DELETE(string uri)
      {
         WebRequest HttpWebRequest2;

         String apiResult = string.Empty;

         try
         {
            HttpWebRequest2 = WebRequest.Create(uri);
            HttpWebRequest2.Method = "DELETE";

            apiResult = new StreamReader(((System.Net.HttpWebResponse)HttpWebRequest2.GetResponse()).GetResponseStream(), kodowanie).ReadToEnd().Trim().ToString();

         }
         catch (Exception err)
         {
            error = err.Message; // obsluga bledu
         }
         finally
         {
         }
         return apiResult;
      }

      /// <summary>
      /// prosta metoda HEAD dla łączy
      /// </summary>
      /// <param name="uri">URI</param>
      /// <returns>wynik zwrocony metoda HEAD przez serwer w postaci obiektu HttpWebResponse</returns>
      public HttpWebResponse HEAD(string uri)
      {
         HttpWebRequest HttpWebRequest;
         HttpWebResponse httphttpWebResponse = null;

         ServicePointManager.Expect100Continue = false;

         try
         {
            // przeslanie parametru w celu sprawdzenia kodu statusu zwroconego przez http
            if(sslcert)
            {
               System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            }
            HttpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            if (authCertyficate)
               HttpWebRequest.ClientCertificates.Add(certyficate); // dodanie certyfikatu do zapytania

            HttpWebRequest.UserAgent = userAgent;
            HttpWebRequest.Credentials = auth;
            HttpWebRequest.Method = "HEAD";
            HttpWebRequest.PreAuthenticate = true;
            HttpWebRequest.AllowAutoRedirect = redirect;
            HttpWebRequest.Timeout = timeOut;

            if (use_cookies == true)
               HttpWebRequest.CookieContainer = ciastko;

            // naglowek COOKIE jesli jest uzupelniony
            if (this.cookieHeader != string.Empty)
               HttpWebRequest.Headers.Add("Cookie", this.cookieHeader);

            // obiekt przechowujacy wynik zapytania 
            httphttpWebResponse = (HttpWebResponse)HttpWebRequest.GetResponse();
         }
         catch (Exception err)
         {
            error = err.Message;
         }
         finally
         {
            HttpWebRequest = null;
         }
         return httphttpWebResponse;
      }

      /// <summary>
      /// prosta metoda POST - z wynikiem zwracanym do pliku dla łączy
      /// parametry w postaci "nazwa=wartosc&nazwa2=wartosc2"
      /// </summary>
      /// <param name="uri">URI</param>
      /// <returns>sciezka do pliku tymczasowego</returns>
      public string FilePOST(string uri, string parametry)
      {

         HttpWebRequest HttpWebRequest;
         StreamReader odp;

         String pobrany_plik = String.Empty;

         ServicePointManager.Expect100Continue = false;

         try
         {

            if (sslcert)
            {
               System.Net.ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            }
            pobrany_plik = System.IO.Path.GetTempFileName();
            HttpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            HttpWebRequest.UserAgent = userAgent;
            HttpWebRequest.Method = "POST";
            HttpWebRequest.PreAuthenticate = true;
            HttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            HttpWebRequest.CookieContainer = ciastko;
            HttpWebRequest.AllowAutoRedirect = redirect;
            HttpWebRequest.Timeout = timeOut;

            if (this.cookieHeader != string.Empty) HttpWebRequest.Headers.Add("Cookie", this.cookieHeader);

            // Turn our string into a byte array.
            byte[] postBytes = kodowanie.GetBytes(parametry);
            HttpWebRequest.ContentLength = postBytes.Length;

            // Get the request stream.
            Stream requestStream = HttpWebRequest.GetRequestStream();

            // Write the data to the request stream.
            requestStream.Write(postBytes, 0, postBytes.Length);
            requestStream.Close();

            // Read with the StreamReader default of UTF-8 rather than kodowanie.
            odp = new StreamReader(HttpWebRequest.GetResponse().GetResponseStream());

            FileStream fs1 = new FileStream(pobrany_plik, FileMode.Create, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(fs1);

            sw1.Write(odp.ReadToEnd().Trim().ToString());
            sw1.Close();
            fs1.Close();

         }
         catch (Exception err)
         {
            error = err.Message;
            pobrany_plik = String.Empty;
         }
         finally
         {
            HttpWebRequest = null;
            odp = null;
         }
         return pobrany_plik;
      }

      /// <summary>
      /// pobieranie ciastek
      /// ciastko nalezy do jakiejs struktury, nie pamieta sie o nim zamyka sie obiekty httpwebresponse itd
      /// </summary>
      /// <param name="url"></param>
      /// <param name="parametryLogowania"></param>
      /// <returns></returns>
      public string GetCookieHeader(string url, string parametryLogowania)
      {
         WebRequest req;
         WebResponse rsp;
         try
         {
            Encoding encoding = Encoding.GetEncoding("UTF-8");

            req = WebRequest.Create(url);
            req.ContentType = "application/x-www-form-urlencoded";
            req.Method = "POST";
            byte[] bytes = encoding.GetBytes(parametryLogowania);
            req.ContentLength = bytes.Length;
            using (Stream os = req.GetRequestStream())
            {
                  os.Write(bytes, 0, bytes.Length);
            }

            rsp = req.GetResponse();
            using (StreamReader ss = new StreamReader(rsp.GetResponseStream()))
            {
               // The body is read fully and discarded; only the headers are used.
               ss.ReadToEnd();
            }

            return rsp.Headers["Set-cookie"];
         }
         catch (Exception err)
         {
            error = err.Message;
            return string.Empty;
         }
         finally
         {
            req = null;
            rsp = null;
         }


      }

      // funkcja do weryfikacji certyfikatu wystawionego przez serwis - jesli dostateczny to true i post leci wtedy
      private static bool SSLValidation(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
      {
         // Accepts a server certificate only when there are no policy errors.
         return error == SslPolicyErrors.None;
      }
   }
}
