using ixraLio.Eksport;
using ixraLio.ExtensionMethods;

using Newtonsoft.Json;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Parcel.Connection
{
    /// <summary>
    /// Client for the MelleRa ShipX API. It uses a fixed token given by the caller and has no
    /// refresh, so an expired token only shows up as an HTTP error status.
    /// </summary>
    internal class MelleraREST
    {
        /// <summary>
        /// Komunikat o błędzie zwracany z metod DoRequest
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Czas postoju w milisekundach między requestami do MelleRa API
        /// </summary>
        public int CzasPostoju { get; set; }
        /// <summary>
        /// Przechowuje Id Organizacji
        /// </summary>
        private string ID_Organizacji = string.Empty;

        /// <summary>
        /// Przechowuje nr Trucker
        /// </summary>
        private string NrTrucker = string.Empty;
        /// <summary>
        /// Token do uwierzytelniania na serwerze MelleRa
        /// </summary>
        private string AccessToken { get; set; }
        /// <summary>
        /// Connection string do bazy Calbetro
        /// </summary>
        private string ConnStrCalbetro { get; set; }

        /// <summary>
        /// Sandbox
        /// </summary>
        private bool Sandbox { get; set; }

        /// <summary>
        /// Tryb debugowania
        /// </summary>
        private bool IsDebug { get; set; }

        /// <summary>
        /// Oryginalne dane bajtowe uzyskane z requesta do serwera
        /// </summary>
        public byte[] OrginalByte { get; set; }
        /// <summary>
        /// True = DoRequest wykonał się poprawnie
        /// </summary>
        public bool LastRequestResult { get; set; }
        /// <summary>
        /// Zawiera body z odpowiedzi serwera
        /// </summary>
        public string LastResponseBody { get; set; }
        /// <summary>
        /// Assembly to connect with  Mellera REST 
        /// </summary>
        /// <param name="API">API token</param>
        /// <param name="Sandbox">Złącze do sandbox</param>
        /// <param name="id">Id organizacji</param>
        /// <param name="nrTrucker">Np. SMD-99501-1</param>
        /// <param name="connStrCalbetro">Connection string do bazy Calbetro</param>
        /// <param name="isDebug">isDebug do bazy Calbetro</param>
        public MelleraREST(string API, bool sandbox, string id, string nrTrucker, string connStrCalbetro, bool isDebug)
        {
            // The assignments below run after this call and do not depend on it, so the order here
            // does not matter.
            SetAuthorizationParams(API, sandbox, id, nrTrucker);
            ConnStrCalbetro = connStrCalbetro;
            IsDebug = isDebug;
        }

        /// <summary>
        /// Kod HTTP ostatniego requestu
        /// </summary>
        public int LastStatusCode { get; set; }
        /// <summary>
        /// Do zastosowania w zależności od wymagań dla różnych wywołań, głównie zwracających listy
        /// W zestawie pobrany kod błędu z response oraz test z response (w przypadku błędu)
        /// Oryginalny byte pozostawiony dla statusKod +200 -300 manualus
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="type"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public T DoRequest<T>(string endpoint, TypeREST type, object body = null)
        {
            // Cleared first so a failed call does not leave bytes from the previous call.
            OrginalByte = null;

            if (CzasPostoju > 0)
            {
                // An optional delay, in milliseconds, run before every request, including each
                // page in DoListRequest.
                Thread.Sleep(CzasPostoju);
            }

            var result = new SendHelperREST2.SendResult();
            var sendHelper = new SendHelperREST2();
            // AccessToken already contains the "Bearer " prefix, which is added in
            // SetAuthorizationParams.
            sendHelper.SetHeader("Authorization", AccessToken);
            sendHelper.SetHeader("Content-Type", $"application/json");
            sendHelper.SetHeader("Accept-Language", "pl_PL");
            sendHelper.SetHeader("X-User-Agent", "toolkit.example");

            DateTime sendStart = DateTime.Now;
            var stopwatch = new Stopwatch();

            stopwatch.Start();

            // GetUrl inserts the "/" itself, so the endpoint must not start with one, for example
            // "v1/organizations/…".
            string url = GetUrl(endpoint);
            if (type is TypeREST.GET)
            {
                result = sendHelper.GET(url, null, string.Empty, 0);
            }
            else if (type is TypeREST.DELETE)
            {
                result = sendHelper.DELETE(url, null, string.Empty, 0);
            }
            else if (type is TypeREST.POST)
            {
                // A null body is serialized as the text "null" and sent as the POST body.
                result = sendHelper.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, null, "", "utf-8", 0);
            }
            else if (type is TypeREST.PUT)
            {
                // PATCH and any other TypeREST value send nothing, and the method returns default.
                result = sendHelper.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, "utf-8", "", 0);
            }

            LastStatusCode = result.StatusCode;
            LastRequestResult = result.StatusCode >= 200 && result.StatusCode < 300;
            OrginalByte = result.OriginalByte;
            // LastResponseBody stores ResponseBody here, but the method deserializes OriginalBody
            // below.
            LastResponseBody = result.ResponseBody;
            stopwatch.Stop();
            if (IsDebug)
            {
                // The debug trace stores the full "Bearer …" header value in the API field.
                Eksport.Shops.ERPBOX.SaveRequest(new Eksport.Shops.ERPBOX.InputRequest()
                {
                    API = AccessToken,
                    Request = body == null ? string.Empty : SerializeRequest(body),
                    Response = result.ResponseBody,
                    Url = url,
                    ConnStr = ConnStrCalbetro,
                    StartExecution = sendStart,
                    ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                    HttpCode = result.StatusCode,
                    RequestHeader = result.RequestHeader,
                    ResponseHeader = result.ResponseHeader,
                }, 0);
            }

            // An empty or whitespace body returns default(T). Parse errors also end in default,
            // through DeserializeResponse.
            if (!string.IsNullOrWhiteSpace(result.OriginalBody))
            {
                return DeserializeResponse<T>(result.OriginalBody, false);
            }

            return default;
        }
        /// <summary>
        /// REST jest asynchroniczny co oznacza, że zwraca paczki danych. Funkcja używająca tej funkcji wyłapuje kolejną stronę i odpytuje API do momentu wyłapania wszystkiego i zwraca spójne dane jako 1 listę. Działa dla każdego pola zwracanego jako items *
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response"></param>
        /// <returns></returns>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            // Collects the items from pages 1 through total_pages into one list. total_pages is
            // read from each reply, so a page can shorten or extend the loop.
            List<TTwo> listaObjektow = new List<TTwo>();
            this.ErrMsg = string.Empty;

            try
            {
                int page = 1;
                // Starts at 1 so the first page is always requested.
                int totalPages = 1;

                do
                {
                    try
                    {
                        string urlWithPage = endpoint;
                        urlWithPage = urlWithPage.AddGetParameter("page", page.ToString());

                        TOne returnType_with_items = DoRequest<TOne>(urlWithPage, type, filteringCriteria);

                        if (returnType_with_items == null)
                        {
                            // A null reply stops paging after this page. If DoRequest itself
                            // failed, ErrMsg explains why.
                            totalPages = 0;

                            continue;
                        }

                        // wyciągamy typ ogólny
                        var returnType_with_items_objType = returnType_with_items.GetType();

                        // TOne needs public properties named total_pages (int) and items (a
                        // collection). A missing property throws, and the exception is added to
                        // ErrMsg.
                        object totalPagesObj = returnType_with_items_objType.GetProperty("total_pages")
                            .GetValue(returnType_with_items, null);

                        if (totalPagesObj == null)
                        {
                            totalPages = 0;
                        }
                        else
                        {
                            // For example, total_pages = 4 leads to requests for page=1 through
                            // page=4.
                            totalPages = (int)totalPagesObj;
                        }

                        // uzyskujemy listę zwróconych obiektów
                        ICollection itemsObj = returnType_with_items_objType.GetProperty("items")
                            .GetValue(returnType_with_items, null) as ICollection;

                        if (itemsObj == null)
                        {
                            totalPages = 0;
                            continue;
                        }

                        // przygotowujemy listę
                        foreach (TTwo objItems in itemsObj)
                        {
                            // Every element must be castable to TTwo. An invalid cast stops the
                            // rest of this page and is added to ErrMsg.
                            listaObjektow.Add(objItems);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Messages from separate pages accumulate, one per line.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += Environment.NewLine;
                        }
                        ErrMsg += ex.Message;
                    }

                } while (++page <= totalPages);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return listaObjektow;
        }

        /// <summary>
        /// Funkcja zwraca URL do MelleRa API z parametrem
        /// </summary>
        /// <param name="invoke">Parametr URL</param>
        /// <returns></returns>
        private string GetUrl(string invoke = "") => (Sandbox ? global::ixraLio.Properties.Settings.Default.Parcel_MelleraSandboxUrl : global::ixraLio.Properties.Settings.Default.Parcel_MelleraUrl) + invoke;

        private void SetAuthorizationParams(string API, bool sandbox, string id, string nrTrucker)
        {
            Sandbox = sandbox;
            // The "Bearer " prefix is stored together with the token, so the token is passed in
            // bare.
            AccessToken = $"Bearer {API}";
            ID_Organizacji = id;
            NrTrucker = nrTrucker;
        }

        /// <summary>
        /// Funkcja serializująca dane z zapytania
        /// </summary>
        /// <typeparam name="T">Typ oczekiwanego obiektu</typeparam>
        /// <param name="response">Tekst do serializacji</param>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            // Returns default(T) on failure. A JsonSerializationException is swallowed with ErrMsg
            // left unchanged, while other exceptions write their message to ErrMsg.
            T responseObject = default;

            try
            {
                if (isSingleObject)
                {
                    // traktujemy każda odpowiedź jako nazwana pozycja
                    // co innego wtedy, kiedy potrzebujemy odczytać pojedyncze, nienazwane pole lub
                    // kiedy sami chcemy odczytać konrkretne wartości z json
                    responseObject = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    // In list mode the whole reply is mapped to T, including error replies, whose
                    // fields simply stay empty.
                    responseObject = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (JsonSerializationException)
            {
            }
            catch (Exception ex)
            {
                try
                {
                    ErrMsg = ex.Message;
                }
                catch (Exception exx)
                {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{exx.Message}`" +
                        Environment.NewLine +
                        $"Odpowiedź serwera: `{response}`";
                }
            }
            return responseObject;
        }

        /// <summary>
        /// Funkcja serializująca obiekt do ciągu znaków
        /// </summary>
        /// <param name="object"></param>
        protected string SerializeRequest(object @object) => JsonConvert.SerializeObject(@object);
    }
}
