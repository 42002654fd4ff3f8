/*
 * Wraps a token-authenticated REST client. Each DoRequest call adds the bearer token, times the
 * call, records it through SaveRequest and deserializes the JSON reply. SaveRequest writes request
 * rows to the database, counts the current minute's requests against a threshold derived from the
 * configured per-minute limit, and blocks the thread past the minute boundary when over it; it
 * also starts periodic cleanup of old rows. SetAuthorizationParams stores credentials and tokens,
 * and ForceAuthorizationIfNecessary then either trusts them or runs Authorize: a whoami probe,
 * then a refresh-token grant, or else an authorization-code grant. Failures are mostly reported
 * through ErrMsg, LastErrorOccurred and evLog.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using calbetro.Connection;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.ExtensionMethods;
using InsERT;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Login;
using EventLog = ixraLio.DataNew.EventLog;

namespace ixraLio.Eksport.Shops;

internal class ERPBOX
{
	/// <summary>
	/// Result of SaveRequest. Count is the number of rows for the key in the current minute and
	/// Second is the second of the latest one; both stay 0 when the rate check does not run or
	/// fails.
	/// </summary>
	public class LastReq
	{
		public int Count { get; set; }

		public int Second { get; set; }
	}

	/// <summary>
	/// One API call's data for SaveRequest. API is the key that per-minute counting groups on.
	/// CompareRequest turns the rate check on and also forces a row insert outside debug mode.
	/// </summary>
	public class InputRequest
	{
		public string API { get; set; } = string.Empty;

		public string Request { get; set; } = string.Empty;

		public string Response { get; set; } = string.Empty;

		public string Url { get; set; } = string.Empty;

		public string ConnStr { get; set; } = string.Empty;

		public int HttpCode { get; set; }

		public decimal ExecuteTime { get; set; }

		public DateTime StartExecution { get; set; }

		public string RequestHeader { get; set; }

		public string ResponseHeader { get; set; }

		public bool CompareRequest { get; set; }

		/// <summary>
		/// Fallback per-minute limit for when no positive MaxRequestsPerMinute setting exists;
		/// DoRequest passes 50, which ProgZLimitu turns into a threshold of 45.
		/// </summary>
		public int DomyslnyLimitPakietu { get; set; } = 100;

	}

	private bool isAuthorized;

	public bool IsRenewal { get; set; }

	public string ErrMsg { get; set; }

	public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

	public string AccessToken { get; set; } = string.Empty;

	public string RefreshToken { get; set; } = string.Empty;

	public DateTime? TokenExpireTime { get; set; }

	public bool IsAuthorized => isAuthorized;

	private string ClientID { get; set; }

	private string ClientSecret { get; set; }

	private string KodAutoryzacji { get; set; }

	private const int RetencjaDebugDni = 7;

	private const int RetencjaLiteDni = 1;

	private const int SprzatanieCoMinut = 30;

	private static readonly object _zamekSprzatania = new object();

	/// <summary>
	/// Process-wide time of the last cleanup attempt, guarded by _zamekSprzatania; MinValue makes
	/// the first call clean up.
	/// </summary>
	private static DateTime _ostatnieSprzatanie = DateTime.MinValue;

	/// <summary>
	/// Keys are "setting|yyyyMMddHHmm", so the throttling event is logged at most once per setting
	/// per minute in this process; the whole set is dropped once it exceeds 500 entries.
	/// </summary>
	private static readonly ConcurrentDictionary<string, byte> _zalogowanyThrottling = new ConcurrentDictionary<string, byte>();

	/// <summary>
	/// Static, so Authorize runs one at a time across all instances in the process.
	/// </summary>
	private static readonly object TokenLock = new object();

	private int IdUstawienia;

	private string Url { get; set; }

	/// <summary>
	/// Appended to Url by GetUrl and GetUrlBuilder: with Url "X/" and invoke "whoami/" the result
	/// is "X/rest/api/whoami/".
	/// </summary>
	private string Endpoint = "rest/api/";

	private string ConnStr = string.Empty;

	public bool LastRequestResult { get; set; }

	public Definitions.ShoperRest.ErrorDefinition LastErrorOccurred { get; set; }

	public int LastStatusCode { get; set; }

	public string LastRequestResponse { get; set; } = string.Empty;

	public string LastResponseBody { get; set; } = string.Empty;

	/// <summary>
	/// Splits the raw header on newlines, then each line on ':'. Only lines with exactly one colon
	/// are kept, so "Date: 12:00" (three parts) is dropped, and the first occurrence of a name
	/// wins. The lookup is case-sensitive, and a missing field gives an empty string.
	/// </summary>
	private string GetHeaderField(string header, string fieldName)
	{
		string[] lines = header.Replace(Environment.NewLine, "~").Split('~');
		Dictionary<string, string> fields = new Dictionary<string, string>();
		foreach (string line in lines)
		{
			string[] field = line.Split(':');
			if (field.Count() == 2 && fields.Where((KeyValuePair<string, string> a) => a.Key == field[0].Trim()).Count() == 0)
			{
				fields.Add(field[0].Trim(), field[1].Trim());
			}
		}
		if (fields.ContainsKey(fieldName))
		{
			return fields[fieldName];
		}
		return string.Empty;
	}

	public ERPBOX(string connStr, int idUstawienia)
	{
		ConnStr = connStr;
		IdUstawienia = idUstawienia;
	}

	/// <summary>
	/// Sends to the endpoint exactly as given, without the base URL, the Authorization header or
	/// SaveRequest logging; POST and PUT bodies are serialized to JSON. An empty reply or a type
	/// not listed (such as PATCH) gives default(T).
	/// </summary>
	public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
	{
		string text = string.Empty;
		switch (type)
		{
		case SendHelperREST.TypeREST.GET:
			text = SendHelperREST.GET(endpoint, true, true, "", 0);
			break;
		case SendHelperREST.TypeREST.DELETE:
			text = SendHelperREST.DELETE(endpoint, true, true, "", 0);
			break;
		case SendHelperREST.TypeREST.POST:
			text = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "", 0);
			break;
		case SendHelperREST.TypeREST.PUT:
			text = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "", 0);
			break;
		}
		if (!string.IsNullOrWhiteSpace(text))
		{
			return DeserializeResponse<T>(text, isSingleObject: false);
		}
		return default(T);
	}

	/// <summary>
	/// Threshold is the limit minus a margin of max(5, limit/10), never below 1. Examples: 100 →
	/// 90, 50 → 45, 30 → 25, 3 → 1 (3−5 is clamped), and 0 or less → 1.
	/// </summary>
	public static int ProgZLimitu(int limitPakietu)
	{
		if (limitPakietu <= 0)
		{
			return 1;
		}
		int val = Math.Max(5, limitPakietu / 10);
		return Math.Max(1, limitPakietu - val);
	}

	/// <summary>
	/// Finds this setting's "serwis" value, gathers every setting sharing it, and takes the
	/// smallest positive parsable MaxRequestsPerMinute among them, so shops on one service share
	/// the tightest limit. Example: values "120", "abc", "60" give 60. Names are matched
	/// lowercased.
	/// </summary>
	private static int OdczytajLimitPakietu(ModelERP erp, int IdUstawienia, int domyslny)
	{
		string serwis = (from x in erp.sklepy_ustawienia
			where x.su_Sklep == IdUstawienia && x.su_Name.ToLower() == "serwis"
			select x.su_Value).FirstOrDefault();
		// Without a "serwis" value, only this setting's own limit is considered.
		List<int?> sklepyTegoSerwisu = ((!string.IsNullOrWhiteSpace(serwis))
			? (from x in erp.sklepy_ustawienia
				where x.su_Name.ToLower() == "serwis" && x.su_Value == serwis
				select x.su_Sklep).Distinct().ToList()
			: new List<int?> { IdUstawienia });
		List<string> limity = (from x in erp.sklepy_ustawienia
			where sklepyTegoSerwisu.Contains(x.su_Sklep) && x.su_Name.ToLower() == "maxrequestsperminute"
			select x.su_Value).ToList();
		int result = 0;
		foreach (string item in limity)
		{
			if (int.TryParse(item, out var limit) && limit > 0 && (result == 0 || limit < result))
			{
				result = limit;
			}
		}
		// No parsable positive value at all falls back to the caller's default.
		if (result <= 0)
		{
			return domyslny;
		}
		return result;
	}

	/// <summary>
	/// Deletes request rows older than 7 days, plus rows older than 1 day whose req_Request is
	/// empty, which are the rows stored without debug bodies.
	/// </summary>
	private static void CleanupOldRequests(ModelERP erp)
	{
		lock (_zamekSprzatania)
		{
			// The timestamp is moved before deleting, so within a process cleanup is attempted at
			// most once per 30 minutes even if the attempt fails.
			if (_ostatnieSprzatanie.AddMinutes(30.0) > DateTime.Now)
			{
				return;
			}
			_ostatnieSprzatanie = DateTime.Now;
		}
		DateTime dateTime = DateTime.Now.AddDays(-7.0);
		DateTime dateTime2 = DateTime.Now.AddDays(-1.0);
		using DbContextTransaction dbContextTransaction = erp.Database.BeginTransaction();
		string text = "Cleanup_request_" + erp.Database.Connection.Database;
		// sp_getapplock with LockTimeout 0 returns a negative code at once if another session
		// holds the lock. Because it is owned by the transaction, the lock is released on commit
		// or rollback, so only one connection per database cleans at a time.
		if (erp.Database.SqlQuery<int>("\r\n                    DECLARE @res int;\r\n                    EXEC @res = sp_getapplock\r\n                        @Resource = @lockName,\r\n                        @LockMode = 'Exclusive',\r\n                        @LockOwner = 'Transaction',\r\n                        @LockTimeout = 0;\r\n                    SELECT @res;", new SqlParameter("@lockName", text)).Single() < 0)
		{
			dbContextTransaction.Rollback();
		}
		else
		{
			// Takes the oldest 2000 ids per batch; the loop ends after 20000 rows (10 full
			// batches) or when nothing matches, which caps the work of one run.
			int i = 0;
			while (i < 20000)
			{
				List<long> list = (from r in erp.requests
					where r.req_Date < dateTime || (r.req_Date < dateTime2 && (r.req_Request == null || r.req_Request == ""))
					orderby r.req_Date
					select r.req_Id).Take(2000).ToList();
				if (list.Count == 0)
				{
					break;
				}
				// Only the key is filled in; BulkDelete receives stub entities rather than loaded
				// rows.
				List<request> requests = list.Select((long id) => new request
				{
					req_Id = id
				}).ToList();
				erp.BulkDelete(requests);
				i += list.Count;
			}
			dbContextTransaction.Commit();
		}
	}

	/// <summary>
	/// Static and self-contained: it opens its own context from input.ConnStr. Any exception is
	/// swallowed and the LastReq built so far is returned, so logging problems never reach the
	/// caller.
	/// </summary>
	public static LastReq SaveRequest(InputRequest input, int IdUstawienia)
	{
		LastReq lastReq = new LastReq
		{
			Count = 0,
			Second = 0
		};
		try
		{
			// Without a connection string nothing is logged, counted or throttled.
			if (string.IsNullOrEmpty(input.ConnStr))
			{
				return lastReq;
			}
			using ModelERP modelERP = new ModelERP(input.ConnStr);
			bool debugMode = false;
			sklepy_ustawienia sklepy_ustawienia = (from x in modelERP.sklepy_ustawienia
				where x.su_Sklep == IdUstawienia && x.su_Name.ToLower() == "debugmode"
				select x).FirstOrDefault();
			if (sklepy_ustawienia != null && sklepy_ustawienia.su_Value.ToLower() == "true")
			{
				debugMode = true;
			}
			// A row is inserted in debug mode or when rate checking is on. Headers and bodies are
			// stored only in debug mode, and null bodies make the row eligible for the 1-day
			// cleanup.
			if (debugMode || input.CompareRequest)
			{
				modelERP.SingleInsert(new request
				{
					req_Date = input.StartExecution,
					req_Key = input.API,
					req_Url = input.Url,
					req_Time = input.ExecuteTime,
					req_HttpCode = input.HttpCode,
					req_Setting = IdUstawienia,
					req_Request = (debugMode ? $"{input.RequestHeader}{Environment.NewLine}{Environment.NewLine}{input.Request}" : null),
					req_Response = (debugMode ? $"{input.ResponseHeader}{Environment.NewLine}{Environment.NewLine}{input.Response}" : null)
				});
			}
			if (input.CompareRequest)
			{
				DateTime now = DateTime.Now;
				// Truncates now to the start of the current minute, for example 10:15:42 →
				// 10:15:00.
				DateTime dateTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
				// Counts by req_Key only, across all settings, and includes the row just inserted
				// above.
				lastReq.Count = (from a in modelERP.requests
					where a.req_Key == input.API && a.req_Date > dateTime
					select a).Count();
				int limitPakietu = OdczytajLimitPakietu(modelERP, IdUstawienia, input.DomyslnyLimitPakietu);
				int prog = ProgZLimitu(limitPakietu);
				if (lastReq.Count > prog)
				{
					// Second of the newest row in this minute, used to work out how long to wait.
					lastReq.Second = (from a in modelERP.requests
						where a.req_Key == input.API && a.req_Date > dateTime
						select a.req_Date).Max().Second;
					string key = string.Format("{0}|{1:yyyyMMddHHmm}", IdUstawienia, dateTime);
					if (_zalogowanyThrottling.TryAdd(key, 0))
					{
						modelERP.SingleInsert(new EventLog
						{
							ev_Data = DateTime.Now,
							ev_Sklep = IdUstawienia,
							ev_Type = 3,
							ev_SKU = "ApiLimit",
							ev_Msg = $"Osiagnieto prog zapytan do API: {lastReq.Count} zapytan w biezacej minucie przy progu {prog} (limit pakietu {limitPakietu}). Wstrzymano wysylke do konca minuty, zeby nie przekroczyc limitu dostawcy. Jesli to sie powtarza, sprawdz ustawienie MaxRequestsPerMinute albo rozwaz wyzszy pakiet."
						});
						if (_zalogowanyThrottling.Count > 500)
						{
							_zalogowanyThrottling.Clear();
						}
					}
					// Sleeps until about 3 seconds past the next minute boundary, measured from
					// the newest row: a newest row at second 42 gives (60−42+3) = 21 seconds. This
					// blocks the calling thread.
					Thread.Sleep((60 - lastReq.Second + 3) * 1000);
				}
			}
			// Runs after every save; the 30-minute gate inside keeps this cheap.
			CleanupOldRequests(modelERP);
		}
		catch
		{
		}
		return lastReq;
	}

	/// <summary>
	/// Main request path. It sets the Authorization and language headers on SendHelperREST before
	/// each call, builds the URL from Url and Endpoint, and records the call with SaveRequest,
	/// which may sleep. Url must already be set by ForceAuthorizationIfNecessary.
	/// </summary>
	public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, List<SendHelper.Params> xParams = null, bool isPDF = false)
	{
		string responseText = string.Empty;
		SendHelperREST.SetHeader("Authorization", $"Bearer {AccessToken}");
		SendHelperREST.SetHeader("Accept-Language", "pl-pl");
		string requestUrl = GetUrl(endpoint);
		DateTime now = DateTime.Now;
		Stopwatch stopwatch = new Stopwatch();
		stopwatch.Start();
		// A GET with no body uses the plain URL; a GET with a body is handled below as a
		// query-parameter list.
		if (type == SendHelperREST.TypeREST.GET && body == null)
		{
			responseText = SendHelperREST.GET(requestUrl, true, false, "application/json", 0);
		}
		else if (type == SendHelperREST.TypeREST.DELETE)
		{
			responseText = SendHelperREST.DELETE(requestUrl, true, false, "application/json", 0);
		}
		else if (type == SendHelperREST.TypeREST.POST)
		{
			// Endpoints containing "media" take body as a byte[] and send it through the binary
			// POST helper, with isPDF passed along; every other POST serializes body to JSON.
			responseText = ((!endpoint.Contains("media")) ? SendHelperREST.POST(requestUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json", 0) : SendHelperREST.POSTAPILO(requestUrl, SendHelperREST.Type.Binary, (byte[])body, "utf-8", true, false, "application/json", isPDF));
		}
		else if (type == SendHelperREST.TypeREST.PUT)
		{
			responseText = SendHelperREST.PUT(requestUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json", 0);
		}
		else if (type == SendHelperREST.TypeREST.GET)
		{
			// Here body must be a List<string> of ready "name=value" pieces.
			requestUrl = GetUrlBuilder(endpoint, (List<string>)body);
			responseText = SendHelperREST.GET(requestUrl, true, false, "application/json", 0);
		}
		else if (type == SendHelperREST.TypeREST.PATCH)
		{
			responseText = SendHelperREST.PATCH(requestUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json", 0);
		}
		// Status and body are copied right after the call; Authorize and DoListRequest read these
		// for error text.
		LastStatusCode = SendHelperREST.LastStatusCode;
		LastResponseBody = SendHelperREST.LastResponseBody;
		stopwatch.Stop();
		SaveRequest(new InputRequest
		{
			API = (string.IsNullOrWhiteSpace(Url) ? AccessToken : Url),
			DomyslnyLimitPakietu = 50,
			Request = ((body == null) ? string.Empty : SerializeRequest(body)),
			Response = responseText,
			Url = SendHelperREST.LastUrl,
			ConnStr = ConnStr,
			StartExecution = now,
			ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
			HttpCode = SendHelperREST.LastStatusCode,
			RequestHeader = SendHelperREST.LastRequestHeader,
			ResponseHeader = SendHelperREST.LastResponseHeader,
			CompareRequest = true
		}, IdUstawienia);
		if (!string.IsNullOrWhiteSpace(responseText))
		{
			return DeserializeResponse<T>(responseText, isSingleObject: false);
		}
		return default(T);
	}

	/// <summary>
	/// Pages through a list endpoint with limit/offset, reading the collection from the TOne
	/// property named rootObject by reflection. Paging continues only while a page yields exactly
	/// 512 items: 1100 items give pages of 512, 512 and 76, so three requests.
	/// </summary>
	public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, string rootObject, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
	{
		List<TTwo> list = new List<TTwo>();
		ErrMsg = string.Empty;
		try
		{
			int offset = 0;
			int pageCount = 0;
			int pageSize = 512;
			do
			{
				pageCount = 0;
				try
				{
					string endpoint2 = endpoint;
					// A caller-supplied limit is kept; otherwise 512 is added.
					if (!endpoint2.Contains("limit"))
					{
						endpoint2 = endpoint2.AddGetParameter("limit", pageSize.ToString());
					}
					endpoint2 = endpoint2.AddGetParameter("offset", offset.ToString());
					TOne val = DoRequest<TOne>(endpoint2, type);
					if (val == null)
					{
						if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
						{
							ErrMsg = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody).error_description;
						}
					}
					else
					{
						// A missing or non-collection property value means the body is read as an
						// error description instead; if the property does not exist, GetProperty
						// returns null and the call throws into the catch below.
						if (!(val.GetType().GetProperty(rootObject).GetValue(val, null) is ICollection collection))
						{
							Definitions.ShoperRest.ErrorDefinition errorDefinition = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
							ErrMsg = errorDefinition.error_description;
						}
						else
						{
							foreach (TTwo item in collection)
							{
								pageCount++;
								list.Add(item);
							}
						}
					}
				}
				catch (Exception ex2)
				{
					if (!string.IsNullOrWhiteSpace(ErrMsg))
					{
						ErrMsg += Environment.NewLine;
					}
					ErrMsg += ex2.Message;
				}
				offset += pageSize;
			}
			while (pageCount == pageSize);
		}
		catch (Exception ex)
		{
			ErrMsg = ex.Message;
		}
		return list;
	}

	public string GetUrl(string invoke = "")
	{
		return $"{Url}{Endpoint + invoke}";
	}

	/// <summary>
	/// The first parameter is joined with '?' and the rest with '&amp;', without encoding:
	/// ["a=1","b=2"] gives "…?a=1&amp;b=2".
	/// </summary>
	private string GetUrlBuilder(string invoke = "", List<string> getParams = null)
	{
		string url = string.Empty;
		url = $"{Url}{Endpoint + invoke}";
		int index = 0;
		foreach (string getParam in getParams)
		{
			if (index == 0)
			{
				url = url + "?" + getParam;
			}
			else
			{
				url = url + "&" + getParam;
			}
			index++;
		}
		return url;
	}

	/// <summary>
	/// The token endpoint sits under rest/auth/token/ rather than under Endpoint.
	/// </summary>
	public string GetAuthUrl(string invoke = "")
	{
		return $"{Url}rest/auth/token/{invoke}";
	}

	/// <summary>
	/// Clears the tokens and expiry, so the next Authorize cannot use a refresh token and falls
	/// back to the authorization code; credentials are kept.
	/// </summary>
	public void RemoveAccessToken()
	{
		isAuthorized = false;
		TokenExpireTime = null;
		AccessToken = string.Empty;
		RefreshToken = string.Empty;
	}

	/// <summary>
	/// Sets the base Url used by every later call. With IsRenewal false, the stored token is marked
	/// authorized without contacting the server; otherwise Authorize decides.
	/// </summary>
	public void ForceAuthorizationIfNecessary(string url, int setting)
	{
		Url = url;
		isAuthorized = false;
		if (IsRenewal)
		{
			evLog.Add(new EventLogHelper
			{
				ErrMsg = "Apilo - Authorize. Odnowienie tokenu (jeżeli konieczne).",
				Type = EventType.Tip,
				SKU = "Auth"
			});
			Authorize();
			return;
		}
		isAuthorized = true;
		evLog.Add(new EventLogHelper
		{
			ErrMsg = "Apilo - Authorize. Brak odnawiania tokenu.",
			Type = EventType.Tip,
			SKU = "Auth"
		});
	}

	/// <summary>
	/// Sends a POST with Basic auth (login and password) through Chilkat; Authorize uses it for
	/// token grants. A null response gives a synthetic JSON message and status 500. A failed unlock
	/// returns an empty string and leaves LastStatusCode unchanged.
	/// </summary>
	public string DoRequest(string url, string body, string login, string password, string accept, List<SendHelper.Params> @params = null)
	{
		Chilkat.Http http = new Chilkat.Http();
		if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
		{
			http.UrlDecode("utf-8");
			http.FollowRedirects = true;
			http.BasicAuth = true;
			http.UserAgent = webserwisy.UserAgent;
			http.UseIEProxy = true;
			if (@params != null && @params.Count > 0)
			{
				foreach (SendHelper.Params param in @params)
				{
					http.SetRequestHeader(param.paramName, param.paramValue);
				}
			}
			if (!string.IsNullOrEmpty(accept))
			{
				http.Accept = accept;
			}
			http.Login = login;
			http.Password = password;
			Chilkat.HttpResponse httpResponse = http.PText("POST", url, body, "UTF-8", "application/json", false, false);
			if (httpResponse == null)
			{
				string bodyStr = "{\"message\":\"Brak odpowiedzi serwera. Serwer nic nie zwrócił.\"}";
				LastStatusCode = 500;
				return bodyStr;
			}
			LastStatusCode = httpResponse.StatusCode;
			return httpResponse.BodyStr;
		}
		return string.Empty;
	}

	/// <summary>
	/// Order of attempts: a whoami probe with the current token; if that fails and a refresh token
	/// exists, a refresh_token grant; otherwise an authorization_code grant. A failed refresh does
	/// not fall through to the code grant in the same call. A successful grant replaces
	/// AccessToken, RefreshToken and TokenExpireTime.
	/// </summary>
	private void Authorize()
	{
		lock (TokenLock)
		{
			isAuthorized = false;
			SendHelper.SleepBetweenRequests = false;
			string text = string.Empty;
			evLog.Add(new EventLogHelper
			{
				ErrMsg = "Apilo - Authorize",
				Type = EventType.Tip,
				SKU = "Auth"
			});
			// Only whether each token is present is logged, masked as "***".
			evLog.Add(new EventLogHelper
			{
				ErrMsg = $"AccessToken: *{(string.IsNullOrEmpty(AccessToken) ? string.Empty : "***")}*",
				Type = EventType.Tip,
				SKU = "Auth"
			});
			evLog.Add(new EventLogHelper
			{
				ErrMsg = $"RefreshToken: *{(string.IsNullOrEmpty(RefreshToken) ? string.Empty : "***")}*",
				Type = EventType.Tip,
				SKU = "Auth"
			});
			// The probe goes through DoRequest, so it is logged and rate-limited like any other
			// call.
			Whoami whoami = DoRequest<Whoami>("whoami/", SendHelperREST.TypeREST.GET);
			Error error = null;
			try
			{
				// Parsed before the outcome is known so its message can fill ErrMsg; an unparsable
				// body is ignored.
				error = JsonConvert.DeserializeObject<Error>(LastResponseBody);
			}
			catch
			{
			}
			// Authorized only when the returned clientId, as a string, equals the stored ClientID.
			if (whoami != null && whoami.content != null && whoami.content.clientId.ToString() == ClientID)
			{
				EventLogHelper eventLogHelper = new EventLogHelper();
				eventLogHelper.ErrMsg = "Apilo - Whoami (positive)";
				eventLogHelper.Type = EventType.Tip;
				eventLogHelper.SKU = "Auth";
				evLog.Add(eventLogHelper);
				isAuthorized = true;
			}
			else
			{
				EventLogHelper eventLogHelper = new EventLogHelper();
				eventLogHelper.ErrMsg = "Apilo - Whoami (negative)";
				eventLogHelper.Type = EventType.Error;
				eventLogHelper.SKU = "Auth";
				evLog.Add(eventLogHelper);
				EventLogHelper eventLogHelper2 = new EventLogHelper();
				eventLogHelper2.ErrMsg = "Odpowiedź: " + LastResponseBody;
				eventLogHelper2.Type = EventType.Error;
				eventLogHelper2.SKU = "Auth";
				evLog.Add(eventLogHelper2);
				isAuthorized = false;
				if (error != null && !string.IsNullOrEmpty(error.message))
				{
					ErrMsg = error.message;
				}
				else
				{
					ErrMsg = "Brak komunikatu";
				}
			}
			if (!isAuthorized && !string.IsNullOrEmpty(RefreshToken))
			{
				EventLogHelper eventLogHelper = new EventLogHelper();
				eventLogHelper.ErrMsg = "Apilo - Refreshtoken";
				eventLogHelper.Type = EventType.Tip;
				eventLogHelper.SKU = "Auth";
				evLog.Add(eventLogHelper);
				GenerateToken generateToken = new GenerateToken();
				generateToken.grantType = "refresh_token";
				generateToken.token = RefreshToken;
				GenerateToken generateToken2 = generateToken;
				text = DoRequest(GetAuthUrl(), SerializeRequest(generateToken2), ClientID, ClientSecret, "application/json");
				GetKey getKey = JsonConvert.DeserializeObject<GetKey>(text);
				error = JsonConvert.DeserializeObject<Error>(text);
				if (getKey != null && !string.IsNullOrEmpty(getKey.accessToken))
				{
					EventLogHelper eventLogHelper2 = new EventLogHelper();
					eventLogHelper2.ErrMsg = "Apilo - Refreshtoken (positive)";
					eventLogHelper2.Type = EventType.Tip;
					eventLogHelper2.SKU = "Auth";
					evLog.Add(eventLogHelper2);
					TokenExpireTime = getKey.accessTokenExpireAt;
					isAuthorized = true;
					AccessToken = getKey.accessToken;
					RefreshToken = getKey.refreshToken;
				}
				else
				{
					EventLogHelper eventLogHelper2 = new EventLogHelper();
					eventLogHelper2.ErrMsg = "Apilo - Refreshtoken (negative)";
					eventLogHelper2.Type = EventType.Error;
					eventLogHelper2.SKU = "Auth";
					evLog.Add(eventLogHelper2);
					EventLogHelper eventLogHelper3 = new EventLogHelper();
					eventLogHelper3.ErrMsg = "odpowiedź: " + text;
					eventLogHelper3.Type = EventType.Error;
					eventLogHelper3.SKU = "Auth";
					evLog.Add(eventLogHelper3);
					if (error != null && !string.IsNullOrWhiteSpace(error.message))
					{
						string errMsg = string.Empty;
						if (!string.IsNullOrWhiteSpace(error.message) && !string.IsNullOrWhiteSpace(error.description))
						{
							errMsg = $"{error.message}. {error.description}";
						}
						else if (!string.IsNullOrWhiteSpace(error.message))
						{
							errMsg = error.message;
						}
						ErrMsg = errMsg;
					}
					else
					{
						ErrMsg = "Brak komunikatu";
					}
					isAuthorized = false;
				}
			}
			else if (!isAuthorized)
			{
				EventLogHelper eventLogHelper = new EventLogHelper();
				eventLogHelper.ErrMsg = "Apilo - Autohorization Code";
				eventLogHelper.Type = EventType.Tip;
				eventLogHelper.SKU = "Auth";
				evLog.Add(eventLogHelper);
				// The code grant needs all three values; otherwise LastErrorOccurred is set below,
				// and ErrMsg keeps the whoami message.
				if (!string.IsNullOrEmpty(ClientID) && !string.IsNullOrEmpty(ClientSecret) && !string.IsNullOrEmpty(KodAutoryzacji))
				{
					GenerateToken generateToken = new GenerateToken();
					generateToken.grantType = "authorization_code";
					generateToken.token = KodAutoryzacji;
					GenerateToken generateToken2 = generateToken;
					text = DoRequest(GetAuthUrl(), SerializeRequest(generateToken2), ClientID, ClientSecret, "application/json");
					try
					{
						GetKey getKey = JsonConvert.DeserializeObject<GetKey>(text);
						error = JsonConvert.DeserializeObject<Error>(text);
						if (getKey != null && !string.IsNullOrEmpty(getKey.accessToken))
						{
							EventLogHelper eventLogHelper4 = new EventLogHelper();
							eventLogHelper4.ErrMsg = "Apilo - Autohorization Code (positive)";
							eventLogHelper4.Type = EventType.Tip;
							eventLogHelper4.SKU = "Auth";
							evLog.Add(eventLogHelper4);
							TokenExpireTime = getKey.accessTokenExpireAt;
							isAuthorized = true;
							AccessToken = getKey.accessToken;
							RefreshToken = getKey.refreshToken;
						}
						else
						{
							EventLogHelper eventLogHelper5 = new EventLogHelper();
							eventLogHelper5.ErrMsg = "Apilo - Autohorization Code (megative)";
							eventLogHelper5.Type = EventType.Tip;
							eventLogHelper5.SKU = "Auth";
							evLog.Add(eventLogHelper5);
							if (error != null && !string.IsNullOrWhiteSpace(error.message))
							{
								string errMsg2 = string.Empty;
								if (!string.IsNullOrWhiteSpace(error.message) && !string.IsNullOrWhiteSpace(error.description))
								{
									errMsg2 = $"{error.message} {error.description}";
								}
								else if (!string.IsNullOrWhiteSpace(error.message))
								{
									errMsg2 = error.message;
								}
								ErrMsg = errMsg2;
							}
							else
							{
								ErrMsg = "Brak komunikatu";
							}
							isAuthorized = false;
						}
						return;
					}
					catch
					{
						LastErrorOccurred = null;
						isAuthorized = false;
						return;
					}
				}
				LastErrorOccurred = new Definitions.ShoperRest.ErrorDefinition();
				LastErrorOccurred.error = "Błąd";
				LastErrorOccurred.error_description = "Proszę o uzupełnić pole Client ID, Client Secret oraz Kod autoryzacji.";
				isAuthorized = false;
			}
		}
	}

	/// <summary>
	/// Stores credentials and tokens only; isAuthorized is not touched until
	/// ForceAuthorizationIfNecessary or Authorize runs.
	/// </summary>
	public void SetAuthorizationParams(string clientId, string clientSecret, string code, string accessToken, string refreshToken, DateTime? tokeDate)
	{
		ClientID = clientId;
		ClientSecret = clientSecret;
		KodAutoryzacji = code;
		AccessToken = accessToken;
		RefreshToken = refreshToken;
		TokenExpireTime = tokeDate;
	}

	/// <summary>
	/// With isSingleObject true, the reply is read as a JSON object and the first property's value
	/// is returned; the callers here pass false. On failure the reply is re-read as an error
	/// definition, ErrMsg gets its description or the original exception text, and default(T) is
	/// returned.
	/// </summary>
	protected T DeserializeResponse<T>(string response, bool isSingleObject)
	{
		T result = default(T);
		try
		{
			if (isSingleObject)
			{
				result = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
			}
			else
			{
				result = JsonConvert.DeserializeObject<T>(response);
			}
			return result;
		}
		catch (JsonSerializationException ex)
		{
			try
			{
				LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
				ErrMsg = (string.IsNullOrWhiteSpace(LastErrorOccurred.error_description) ? ex.Message : LastErrorOccurred.error_description);
				return result;
			}
			catch (JsonSerializationException ex2)
			{
				ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{Environment.NewLine}{ex.Message}{Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{Environment.NewLine}{ex2.Message}{Environment.NewLine}Treść odpowiedzi:{Environment.NewLine}{response}";
				return result;
			}
		}
		catch (Exception ex3)
		{
			try
			{
				LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
				ErrMsg = (string.IsNullOrWhiteSpace(LastErrorOccurred.error_description) ? ex3.Message : LastErrorOccurred.error_description);
				return result;
			}
			catch (Exception ex4)
			{
				ErrMsg = $"Wystąpił błąd. Treść błędu: `{ex4.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
				return result;
			}
		}
	}

	/// <summary>
	/// Newtonsoft writes a null object as the text "null"; DoRequest checks body for null first, so
	/// it logs an empty request instead.
	/// </summary>
	protected string SerializeRequest(object @object)
	{
		return JsonConvert.SerializeObject(@object);
	}

	public string GetAccessToken()
	{
		return AccessToken;
	}
}
