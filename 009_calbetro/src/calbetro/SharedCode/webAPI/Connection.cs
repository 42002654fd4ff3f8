/*
 * DTOs for connection settings, plus the shared state of ERPSessionManager. The manager keeps
 * three ConcurrentDictionary maps keyed by session or lease id (registered connections, active
 * leases, encrypted connection strings). It also keeps a lease request counter and a last-activity
 * timestamp in long fields, which are accessed through Interlocked so concurrent callers need no
 * lock. TouchActivity is the only writer of the timestamp; LastActivityUtc and IdleSeconds read it
 * back.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.Win32;
using InsERT.Moria.Sfera;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using Mox = InsERT.Mox;
using Newtonsoft.Json;
using calbetro.SharedCode.webAPI.Product;


namespace calbetro.SharedCode.webAPI
{
    public class Connection
    {
        public Connection()
        {
            
        }

        public Wejcie Current { get; set; } = new Wejcie();
    }

    public class ConnectionParameters
    {
        public string Server { get; set; } = string.Empty;
        public string DatabaseName { get; set; } = string.Empty;
        public string SecondDatabaseName { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string AppUserName { get; set; } = string.Empty;
        public string AppPassword { get; set; } = string.Empty;
        public bool IsWindowsAuthentication { get; set; }
        public bool IsNavireo { get; set; }
    }

    /// <summary>
    /// The nullable ids let a caller leave IdUstawienia or OrderId unset, which reads as null
    /// rather than 0; AppConfig starts as an empty ConnectionParameters.
    /// </summary>
    public class Wejcie
    {
        public int? IdUstawienia { get; set; }
        public int? OrderId { get; set; }
        public ConnectionParameters AppConfig { get; set; } = new ConnectionParameters();
    }

    /// <summary>
    /// Wynik zapytania liczącego produkty w ERP.
    /// </summary>
    public class ResponseCountResult
    {
        public int Qty { get; set; }
    }

    public class CloseDto
    {
        public string SessionId { get; set; } = string.Empty;
        public bool IsSoftConnection { get; set; }
        /// <summary>
        /// Identyfikator leasu zwracany przy soft-lease.
        /// </summary>
        public Guid? LeaseId { get; set; }
    }

    public class ConnectionDto
    {
        public string SessionId { get; set; } = string.Empty;
        public ConnectionParameters AppConfig { get; set; } = new ConnectionParameters();
        public int? IdUstawienia { get; set; }
    }

    // manager wszystkich aktywnych połączeń z ERP (InsERT.ModelDanych)
    public partial class ERPSessionManager
    {
        // stan połączenia
        // _connections: zarejestrowane połączenia per sesja
        // _activeLeases: lease ids ustawione w 'UseConnection' i 'StartSoftLease'
        private readonly ConcurrentDictionary<string, object> _connections
            = new ConcurrentDictionary<string, object>();
        /// <summary>
        /// Maps each lease id to the session it was issued for, and one session can hold many
        /// leases. CloseBrokenConnection removes a session's leases, while ClearSession leaves them
        /// in place.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, string> _activeLeases
            = new ConcurrentDictionary<Guid, string>();
        // erp conn_string przechowywany per session zaszyfrowany przez ProtectedData
        private readonly ConcurrentDictionary<string, byte[]> _erpConnStrings 
            = new ConcurrentDictionary<string, byte[]>();
        // timestamp ostatniej aktywnosci (UTC ticks dla Interlocked)
        private long _lastActivityTicks = DateTime.UtcNow.Ticks;

        // licznik wszystkich wydanych lease'ow
        private long _totalLeaseRequests;
        /// <summary>
        /// Counts leases issued by UseConnection and StartSoftLease. Release and EndSoftLease leave
        /// it unchanged, so it only grows; Interlocked.Read keeps the 64-bit read whole on 32-bit
        /// processes.
        /// </summary>
        public long TotalLeaseRequests => Interlocked.Read(ref _totalLeaseRequests);

        private void TouchActivity()
        {
            // Ticks are stored rather than a DateTime so the update is one atomic
            // Interlocked.Exchange on a long.
            System.Threading.Interlocked.Exchange(ref _lastActivityTicks, DateTime.UtcNow.Ticks);
        }

        public DateTime LastActivityUtc
        {
            get
            {
                return new DateTime(System.Threading.Interlocked.Read(ref _lastActivityTicks), DateTimeKind.Utc);
            }
        }

        public double IdleSeconds
        {
            // Seconds since the last touch, computed from the clock on each read. For example,
            // activity 90 s ago gives 90.0, and the value keeps rising between calls.
            get { return (DateTime.UtcNow - LastActivityUtc).TotalSeconds; }
        }

        #region ══ diagnostyka lease ══

        internal Guid AddLeaseForTests(string sessionId)
        {
            // Registers a lease without checking that the session has a connection and without
            // counting it in TotalLeaseRequests, so it shows in ActiveLeaseCount but not in the
            // request total.
            var id = Guid.NewGuid();
            _activeLeases.TryAdd(id, sessionId);
            TouchActivity();
            return id;
        }
        #endregion
    }
}
