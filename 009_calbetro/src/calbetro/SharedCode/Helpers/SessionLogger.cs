/*
 * Keeps session log entries in a thread-safe in-memory queue. Each write stamps the entry with UTC
 * time, calls an optional hook and then drops entries older than 24 hours from the head of the
 * queue. Pruning happens only during WriteEntry, so old entries remain until the next write.
 * Helpers return snapshots and a pl-PL formatted memory usage string.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace calbetro.SharedCode.Helpers
{
    public class SessionLogger
    {
        private readonly ConcurrentQueue<LogInMessage> _list = new ConcurrentQueue<LogInMessage>();

        // Retencja wpisów: 24h.
        private static readonly TimeSpan Retention = TimeSpan.FromHours(24);

        /// <summary>
        /// Hook wywoływany synchronicznie dla każdego wpisu, zaraz po dodaniu go do kolejki.
        /// Wyjątki w delegacie są cicho połykane.
        /// </summary>
        public Action<LogInMessage> OnPersist { get; set; }

        /// <summary>
        /// Pruning runs after the hook, so the hook sees every entry, including ones that get
        /// removed at once.
        /// </summary>
        public void WriteEntry(string sessionId, string message, LogType type = LogType.Info)
        {
            var now = DateTime.UtcNow;
            var cutoff = now - Retention;

            var msg = new LogInMessage
            {
                SessionId = sessionId,
                Type = type,
                AddDate = now,
                Message = message
            };
            _list.Enqueue(msg);

            // Copying the hook to a local means a concurrent reset to null between the check and
            // the call cannot cause a null dereference.
            var hook = OnPersist;
            if (hook != null)
            {
                try { hook(msg); } catch { }
            }

            // The loop stops at the first head entry inside the window. Only the leading run of
            // expired entries is removed, and any older entry queued behind a newer one stays.
            while (_list.TryPeek(out var head))
            {
                // AddDate is settable, so non-UTC values are converted before the comparison with
                // the UTC cutoff.
                var headUtc = head.AddDate.Kind == DateTimeKind.Utc
                    ? head.AddDate
                    : head.AddDate.ToUniversalTime();

                if (headUtc < cutoff)
                {
                    _list.TryDequeue(out _);
                    continue;
                }
                break;
            }
        }

        public List<LogInMessage> GetAllList()
        {
            // Returns a copy, so later writes or clears do not change the returned list.
            return _list.ToList();
        }

        private static void Drain<T>(ConcurrentQueue<T> q)
        {
            while (q.TryDequeue(out _)) { }
        }

        public string BuildMemoryUsage(string place = "")
        {
            long workingSetBytes = Environment.WorkingSet;
            var readable = FormatBytes(workingSetBytes);

            if(string.IsNullOrEmpty(place)) return "Zużycie pamięci przez aplikację: " + readable;
            return place + ". Zużycie pamięci przez aplikację: " + readable;
        }

        /// <summary>
        /// Divides by 1024 until the value drops below 1024 or reaches TB. For example, 1572864
        /// bytes gives 1536 and then 1.5, formatted as "1,5 MB" with the pl-PL comma.
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            var sizes = new[] { "B", "KB", "MB", "GB", "TB" };
            double len = bytes;
            int order = 0;
            while (len >= 1024 && order < sizes.Length - 1) { order++; len /= 1024; }
            return string.Format(new System.Globalization.CultureInfo("pl-PL"), "{0:N1} {1}", len, sizes[order]);
        }

        public void ClearAll()
        {
            // Dequeues until the queue is empty. Entries added concurrently during the drain may
            // also be removed.
            Drain(_list);
        }
    }
}
