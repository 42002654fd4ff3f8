/*
 * Sends BaseLinker API calls as form-encoded POSTs and turns the JSON replies into typed response
 * objects. Each SendRequest first goes through Counter, which sleeps according to per-token
 * timings that SetTimer stores in the static GetTimer list. SendRequest does not throw for
 * transport errors, API ERROR statuses or unreadable JSON: it returns null and puts the reason in
 * ErrorMsg. The constructor already makes a storage lookup through BaseLinkerHelper, so building a
 * connector costs one paced request and throws if that lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using Newtonsoft.Json;

using ixraLio.objekty.ShopEngines.BaseLinker.Requests;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses;

namespace ixraLio.objekty.ShopEngines.BaseLinker
{
  public class BaseLinkerConnector
  {
    private const string apiUrl = @"https://api.baselinker.com/connector.php";

    private readonly string clientToken;
    private readonly string ConnStr = string.Empty;

    private JsonSerializerSettings serializationSettings;
    private webserwis web;

    public static List<Timer> GetTimer = new List<Timer>();

    public class Timer
    {
      public int Ustawienia { get; set; }
      public string API { get; set; }
      public int TimeOut { get; set; }
    }

    /// <summary>
    /// Entries are matched by API text, ignoring case. Only a new entry is raised to at least 650
    /// ms and gets Ustawienia; an update replaces TimeOut without clamping and keeps the old
    /// Ustawienia. For example, SetTimer("k", 300, 1) stores 650, then SetTimer("K", 300, 2) stores
    /// 300 and Ustawienia stays 1.
    /// </summary>
    public static void SetTimer(string API, int TimeOut, int Ustawienia)
    {
      if (GetTimer == null)
      {
        GetTimer = new List<Timer>();
      }
      var item = GetTimer.Where(a => a.API.ToLower() == API.ToLower()).FirstOrDefault();
      //to nie jest edycja, utworzenie nowego
      if (item == null)
      {
        if (TimeOut < 650)
        {
          TimeOut = 650;
        }
        GetTimer.Add(new Timer()
        {
          API = API,
          TimeOut = TimeOut,
          Ustawienia = Ustawienia,
        });
      }
      else
      {
        item.TimeOut = TimeOut;
      }
    }

    public string ErrorMsg { get; private set; }

    public BaseLinkerConnector(string clientToken)
    {
      if (string.IsNullOrWhiteSpace(clientToken))
      {
        throw new ArgumentException("Token nie może być pusty.");
      }
      this.clientToken = clientToken;

      web = new webserwis();

      // Null properties of a request are left out of the parameters JSON instead of being sent as
      // null.
      serializationSettings = new JsonSerializerSettings()
      {
        NullValueHandling = NullValueHandling.Ignore
      };

      // Must stay last, because it calls SendRequest, which needs clientToken, web and
      // serializationSettings to be set first.
      BaseLinkerHelper.LoadBaseLinkerStorageId(this);
    }

    /// <summary>
    /// Logs one row for this key, then counts the key's rows stamped after the start of the current
    /// minute and takes the second of the newest one. At 12:34:40 the cut-off is 12:34:00 and
    /// Second is 40. With an empty ConnStr, or on any exception, it returns whatever was set so
    /// far, starting from zeros.
    /// </summary>
    private ixraLio.Eksport.Shops.Baselinker.LastReq SaveRequest(string API, int Ustawienia, string ConnStr)
    {
      ixraLio.Eksport.Shops.Baselinker.LastReq result = new ixraLio.Eksport.Shops.Baselinker.LastReq
      {
        Count = 0,
        Second = 0,
      };
      DateTime compareDate;
      try
      {
        if (!string.IsNullOrEmpty(ConnStr))
        {
          using (ixraLio.DataNew.ModelERP dbContext = new ixraLio.DataNew.ModelERP(ConnStr))
          {
            DateTime now = DateTime.Now;
            dbContext.BulkInsert(new ixraLio.DataNew.request[] { new ixraLio.DataNew.request() { req_Date = now, req_Key = API } });
            compareDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            result.Count = dbContext.requests.Where(a => a.req_Key == API && a.req_Date > compareDate).Count();
            result.Second = dbContext.requests.Where(a => a.req_Key == API && a.req_Date > compareDate).Max(a => a.req_Date).Second;
          }
        }
      }
      catch (Exception)
      {

      }
      return result;
    }

    /// <summary>
    /// The base wait is 650 ms and is replaced by the stored TimeOut only when that exceeds 600, so
    /// a stored 300 still waits 650. Above 95 counted calls it first sleeps to the end of the
    /// minute, so Second 40 gives 20 s. A token with no GetTimer entry gets only the 650 ms wait.
    /// </summary>
    private void Counter(string clientToken)
    {
      int WaitTime = 650;
      if (GetTimer == null)
      {
        GetTimer = new List<Timer>();
      }
      var item = GetTimer.Where(a => a.API.ToLower() == clientToken.ToLower()).FirstOrDefault();
      if (item != null)
      {
        if (item.TimeOut > 600)
        {
          WaitTime = item.TimeOut;
        }
        ixraLio.Eksport.Shops.Baselinker.LastReq lastReq = SaveRequest(clientToken, item.Ustawienia, string.Empty);
        if (lastReq.Count > 95)
        {
          System.Threading.Thread.Sleep((60 - lastReq.Second) * 1000);
        }
      }
      System.Threading.Thread.Sleep(WaitTime);
    }

    public TResponse SendRequest<TResponse>(Requests.BaseLinkerRequestBaseClass<TResponse> request)
      where TResponse : Responses.BaseLinkerResponseBaseClass, new()
    {
      this.Counter(clientToken);
      TResponse result;
      // The request object itself becomes the parameters JSON, while MethodName is left out of it
      // and sent as the method field.
      string resultFromBaseLinker = web.POST(apiUrl, string.Format("token={0}&method={1}&developer_id=YOUR_DEVELOPER_ID&parameters={2}",
        HttpUtility.UrlEncode(clientToken),
        HttpUtility.UrlEncode(request.MethodName),
        HttpUtility.UrlEncode(JsonConvert.SerializeObject(request, serializationSettings))));

      if (string.IsNullOrWhiteSpace(web.Error))
      {
        result = DeserializeResponse<TResponse>(resultFromBaseLinker);
      }
      else
      {
        // ErrorMsg is only ever overwritten, so after a successful call it can still hold an older
        // message.
        ErrorMsg = web.Error;
        result = default(TResponse);
      }
      return result;
    }

    private TResponse DeserializeResponse<TResponse>(string responseText)
      where TResponse : Responses.BaseLinkerResponseBaseClass, new()
    {
      TResponse result = default(TResponse);
      try
      {
        result = JsonConvert.DeserializeObject<TResponse>(responseText);

        // A reply that parses but reports ERROR also becomes null, so callers only need to check
        // for null.
        if (result != null && result.status == ResponseStatus.ERROR)
        {
          ErrorMsg = result.error_code + ": " + result.error_message;
          result = default(TResponse);
        }
      }
      catch (JsonSerializationException etr)
      {
        ErrorMsg = string.Format("Błąd podczas deserializacji odpowiedzi BaseLinker:{0}{1}" +
                                 "Treść odpowiedzi:{0}{2}",
          Environment.NewLine,
          etr.Message,
          responseText);
      }
      catch (JsonReaderException exrd)
      {
        // This message does not use the NewLine argument, and the response
        // body is not included.
        ErrorMsg = string.Format("Błąd podczas deserializacji odpowiedzi BaseLinker: {1}", Environment.NewLine, exrd.Message);
      }
      return result;
    }
  }
}
