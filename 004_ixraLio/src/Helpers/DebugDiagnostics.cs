/*
 * Data shapes for diagnostics JSON: connection totals with active lease counts per session, and
 * process memory figures in megabytes. The camelCase JSON names are set by JsonProperty
 * attributes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Helpers
{
    public class ApiConnectionSessionUsage
    {
        [JsonProperty("sessionId")]
        public string SessionId { get; set; }

        [JsonProperty("activeLeases")]
        public int ActiveLeases { get; set; }
    }

    public class ApiConnectionDiagnostics
    {
        [JsonProperty("totalConnections")]
        public int TotalConnections { get; set; }

        [JsonProperty("totalActiveLeases")]
        public int TotalActiveLeases { get; set; }

        /// <summary>
        /// Sessions has no initializer, so it stays null unless it is assigned or present in the
        /// JSON.
        /// </summary>
        [JsonProperty("sessions")]
        public List<ApiConnectionSessionUsage> Sessions { get; set; }
    }

    public class ApiMemoryInfo
    {
        [JsonProperty("workingSetMb")]
        public decimal WorkingSetMb { get; set; }

        [JsonProperty("managedMb")]
        public decimal ManagedMb { get; set; }
    }
}
