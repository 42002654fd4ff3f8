using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace ixraLio.Helpers
{
    public static class ApiDiagnosticsClient
    {
        /// <summary>
        /// Shared client for the read-only diagnostics polls. The 3-second timeout makes a slow or
        /// unreachable service fail fast, and callers turn that failure into an empty result.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(3)
        };
        
        // Admin client with small timeout for drain requests (10 seconds)
        private static readonly HttpClient _adminHttpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(10)
        };

        /// <summary>
        /// The path must start with "/". Trailing slashes on the base are trimmed so the join never
        /// doubles the slash.
        /// </summary>
        private static string BuildUrl(string baseUrl, string path)
        {
            return baseUrl.TrimEnd('/') + path;
        }

        /// <summary>
        /// Returns null when the connections endpoint cannot be read or gives no body.
        /// </summary>
        private static ApiConnectionDiagnostics TryGetConnectionsInfo(string baseUrl)
        {
            try
            {
                var json = _httpClient.GetStringAsync(BuildUrl(baseUrl, "/api/diagnostics/connections")).GetAwaiter().GetResult();
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ApiConnectionDiagnostics>(json);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Never throws and never returns null. Network, timeout and JSON failures, and a null
        /// body, all give a freshly constructed ApiMemoryInfo.
        /// </summary>
        public static ApiMemoryInfo GetMemoryInfo(string baseUrl)
        {
            var url = BuildUrl(baseUrl, "/api/memory");
            
            try
            {
                var json = _httpClient.GetStringAsync(url).GetAwaiter().GetResult();
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ApiMemoryInfo>(json) 
                    ?? new ApiMemoryInfo();
            }
            catch
            {
                return new ApiMemoryInfo();
            }
        }

        /// <summary>
        /// Never throws and never returns null. On failure or a null body the result still has an
        /// empty Sessions list, so callers can enumerate it without a null check.
        /// </summary>
        public static ApiConnectionDiagnostics GetConnectionsInfo(string baseUrl)
        {
            var url = BuildUrl(baseUrl, "/api/diagnostics/connections");
            
            try
            {
                var json = _httpClient.GetStringAsync(url).GetAwaiter().GetResult();
                var diag = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiConnectionDiagnostics>(json);
                
                if (diag == null)
                {
                    diag = new ApiConnectionDiagnostics();
                    diag.Sessions = new List<ApiConnectionSessionUsage>();
                }
                
                return diag;
            }
            catch
            {
                var emptyDiag = new ApiConnectionDiagnostics();
                emptyDiag.Sessions = new List<ApiConnectionSessionUsage>();
                return emptyDiag;
            }
        }
        
        /// <summary>
        /// Gives true only when memory is at or above thresholdMb and the service reports no
        /// connections and no active leases. Memory exactly equal to the threshold counts as over.
        /// </summary>
        public static bool ShouldRestart(string baseUrl, int thresholdMb)
        {
            var memoryInfo = GetMemoryInfo(baseUrl);
            
            // Check if memory exceeds threshold
            if (memoryInfo.WorkingSetMb < thresholdMb)
            {
                return false; // Memory is under threshold
            }
            
            // Check if there are active connections
            var connectionInfo = TryGetConnectionsInfo(baseUrl);
            // Memory is checked first, so the connections endpoint is polled only when memory is
            // high. Each call makes fresh requests. A failed read is not taken as no connections.
            if (connectionInfo == null || connectionInfo.TotalConnections > 0)
            {
                return false; // Don't restart - connections still active
            }
            
            // Check if there are active leases (pre-authorized calls in progress)
            if (connectionInfo.TotalActiveLeases > 0)
            {
                return false; // Don't restart - leases still active
            }
            
            // All conditions met - safe to restart
            return true;
        }
     
          
        /// <summary>
        /// Request API to enter drain mode (blocks new read-only connections)
        /// </summary>
        public static bool RequestDrain(string baseUrl, string adminToken, string reason = "s2s watchdog", string source = "s2s")
        {
            // A blank URL or token returns false without sending anything.
            if (string.IsNullOrWhiteSpace(baseUrl))
                return false;
            if (string.IsNullOrWhiteSpace(adminToken))
                return false;
            
            var url = BuildUrl(baseUrl, "/admin/drain");
            
            try
            {
                // Build the POST request
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    // The token is sent exactly as given, with no header-format check.
                    request.Headers.TryAddWithoutValidation("X-Admin-Token", adminToken);
                    
                    // A null reason or source is sent as an empty string rather than JSON null.
                    var pay = new
                    {
                        reason = reason ?? "",
                        source = source ?? ""
                    };
                    
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(pay);
                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                    
                    // Use admin client with proper timeout
                    using (var response = _adminHttpClient.SendAsync(request).GetAwaiter().GetResult())
                    {
                        // Success if 2xx
                        return (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                    }
                }
            }
            catch
            {
                // Timeouts and send failures report false, the same as a non-2xx status.
                return false;
            }
        }
        
        /// <summary>
        /// Wait until all pre-authorized leases are released (TotalActiveLeases == 0)
        /// </summary>
        public static bool WaitUntilLeasesZero(string baseUrl, TimeSpan timeout, TimeSpan pollInterval)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                return false;

            // A zero or negative interval is replaced by 2 seconds so the loop never polls without
            // sleeping.
            if (pollInterval <= TimeSpan.Zero)
                pollInterval = TimeSpan.FromSeconds(2);
            
            // UTC keeps the deadline unaffected by local clock changes. A zero or negative timeout
            // returns false without a single poll.
            var deadline = DateTime.UtcNow.Add(timeout);
            
            while (DateTime.UtcNow < deadline)
            {
                var conn = TryGetConnectionsInfo(baseUrl);
                
                if (conn != null && conn.TotalActiveLeases == 0)
                {
                    return true;
                }
                
                var remaining = deadline - DateTime.UtcNow;
                if (remaining <= TimeSpan.Zero)
                    break;
                
                // The last sleep is cut to the time left. With 1.5 s remaining and a 2 s interval
                // it sleeps 1500 ms. The total wait can still exceed the timeout by one poll, up
                // to the 3-second client timeout.
                System.Threading.Thread.Sleep(remaining < pollInterval ? (int)remaining.TotalMilliseconds : (int)pollInterval.TotalMilliseconds);
            }
            
            return false; // timeout
        }
    }
}
