/*
 * Issues and tracks leases on per-session ERP connections registered through CreateConnection.
 * UseConnection hands out the stored Uchwyt with a ConnectionLease. StartSoftLease first runs a
 * probe query; on any failure it tears the session down through CloseBrokenConnection and reports
 * IsReconnect. Each lease id stays in _activeLeases until Release, EndSoftLease or
 * CloseBrokenConnection removes it, so callers must end every lease they start.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using InsERT.Moria.Sfera;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using Microsoft.Win32;
using Mox = InsERT.Mox;
using Newtonsoft.Json;
using calbetro.SharedCode.webAPI.Product;


namespace calbetro.SharedCode.webAPI
{
    public partial class ERPSessionManager
    {
        // pobiera zarejestrowane połączenie ERP dla danej sesji
        private object GetConnection(string sessionId)
        {
            _connections.TryGetValue(sessionId, out var c);
            return c;
        }

        #region ══ zarządzanie połączeniem ══

        /// <summary>
        /// Wydaje lease na połączenie ERP danej sesji; null gdy sesja nie ma połączenia.
        /// </summary>
        public ConnectionLease UseConnection(string sessionId, out Uchwyt uchwyt)
        {
            // Returns null when there is no entry, when the entry is not a Uchwyt, or when the
            // lease id cannot be added. In the last case uchwyt is already set, so only a non-null
            // lease signals success.
            uchwyt = null;

            var conn = GetConnection(sessionId);
            if (conn == null)
                return null;

            uchwyt = conn as Uchwyt;
            if (uchwyt == null)
                return null;

            var leaseId = Guid.NewGuid();
            if (!_activeLeases.TryAdd(leaseId, sessionId))
                return null;

            Interlocked.Increment(ref _totalLeaseRequests);
            TouchActivity();

            // Until the returned lease is disposed, its id counts in ActiveLeaseCount and in
            // GetDiagnostics.
            return new ConnectionLease(this, leaseId);
        }

        // usuwa uszkodzone połączenie sesji razem z jej lease'ami i connection stringiem
        private void CloseBrokenConnection(string sessionId, Uchwyt uchwyt)
        {
            // The entries are removed before disposal so that concurrent GetConnection calls stop
            // returning the handle that is about to be disposed.
            _connections.TryRemove(sessionId, out var _);
            _erpConnStrings.TryRemove(sessionId, out var _);
            // ConcurrentDictionary allows removal while enumerating. A ConnectionLease still held
            // for this session later finds its id gone, and its Release then does nothing.
            foreach (var lease in _activeLeases)
                if (lease.Value == sessionId)
                    _activeLeases.TryRemove(lease.Key, out var _);
            try
            {
                uchwyt?.Dispose();
            }
            catch { }
            TouchActivity();
        }

        /// <summary>
        /// Sprawdza połączenie prostym zapytaniem i wydaje lease.
        /// Gdy połączenia brak lub zapytanie się nie powiedzie, połączenie jest zamykane i zwracane jest <b>IsReconnect = true</b>.
        /// </summary>
        public SoftLeaseResult StartSoftLease(string sessionId)
        {
            // On every failure path LeaseId stays null and IsReconnect is true; only success
            // yields a LeaseId.
            var result = new SoftLeaseResult { LeaseId = null, IsReconnect = false };

            var conn = GetConnection(sessionId);
            var uchwyt = conn as Uchwyt;
            // A missing or non-Uchwyt entry returns without calling CloseBrokenConnection, so a
            // non-Uchwyt entry stays registered.
            if (uchwyt == null)
            {
                result.IsReconnect = true;
                return result;
            }

            try
            {
                uchwyt.Asortymenty().Dane.Pierwszy(a => a.Id > 0);
            }
            catch (ObjectDisposedException)
            {
                CloseBrokenConnection(sessionId, uchwyt);
                result.IsReconnect = true;
                return result;
            }
            catch (Exception ex)
            {
                var msg = ex.Message ?? "";
                if (msg.IndexOf("The ObjectContext instance has been disposed", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    CloseBrokenConnection(sessionId, uchwyt);
                    result.IsReconnect = true;
                    return result;
                }
                CloseBrokenConnection(sessionId, uchwyt);
                result.IsReconnect = true;
                return result;
            }

            // Reached only after a successful probe. If TryAdd fails on a Guid collision, the
            // result reports a reconnect while the connection is left open.
            var leaseId = Guid.NewGuid();
            if (!_activeLeases.TryAdd(leaseId, sessionId))
                { result.IsReconnect = true; return result; }
            Interlocked.Increment(ref _totalLeaseRequests);
            TouchActivity();

            result.LeaseId = leaseId;
            return result;
        }

        /// <summary>
        /// Zwalnia lease wydany przez <see cref="StartSoftLease"/>.
        /// </summary>
        public bool EndSoftLease(Guid leaseId)
        {
            // Returns false when the id is unknown, already ended, or removed by
            // CloseBrokenConnection. It also ends UseConnection leases because both kinds share
            // one map, and it touches activity either way.
            var ok = _activeLeases.TryRemove(leaseId, out _);
            TouchActivity();
            return ok;
        }

        private void Release(Guid leaseId)
        {
            _activeLeases.TryRemove(leaseId, out _);
            TouchActivity();
        }

        /// <summary>
        /// Rejestruje połączenie ERP dla sesji.
        /// </summary>
        public void CreateConnection(string sessionId, object erpConn)
        {
            // Replaces any existing entry for the session without disposing the old object, and
            // changes neither the activity time nor the stored connection string.
            _connections[sessionId] = erpConn;
        }

        // zachowuje connection string sesji zaszyfrowany przez ProtectedData
        public void SetErpConnectionString(string sessionId, string connStr)
        {
            if (string.IsNullOrWhiteSpace(sessionId) || string.IsNullOrWhiteSpace(connStr))
                return;
            try
            {
                // With LocalMachine scope, any process on the same machine can decrypt the bytes,
                // but no other machine can. A failure is swallowed and keeps the previous value,
                // and blank input is ignored the same way.
                var encrypted = ProtectedData.Protect(
                    Encoding.UTF8.GetBytes(connStr), null, DataProtectionScope.LocalMachine);
                _erpConnStrings[sessionId] = encrypted;
            }
            catch { }
        }

        public bool TryGetErpConnectionString(string sessionId, out string connStr)
        {
            connStr = null;
            // Returns false for a blank id, no stored entry, failed decryption, or a decrypted
            // value that is blank.
            if (string.IsNullOrWhiteSpace(sessionId)
                || !_erpConnStrings.TryGetValue(sessionId, out var encrypted)
                || encrypted == null)
                return false;
            try
            {
                var bytes = ProtectedData.Unprotect(
                    encrypted, null, DataProtectionScope.LocalMachine);
                connStr = Encoding.UTF8.GetString(bytes);
                return !string.IsNullOrWhiteSpace(connStr);
            }
            catch
            {
                return false;
            }
        }

        // czy sesja ma zarejestrowane połączenie
        public bool HasConnection(string sessionId)
        {
            // Checks presence only, not whether the connection still works; StartSoftLease
            // performs that check.
            return _connections.ContainsKey(sessionId);
        }

        // usuwa połączenie i connection string sesji
        public void ClearSession(string sessionId)
        {
            // Unlike CloseBrokenConnection, this leaves the session's leases in place, does not
            // dispose the connection and does not touch activity.
            _connections.TryRemove(sessionId, out var _);
            _erpConnStrings.TryRemove(sessionId, out var _);
        }

        // model diagnostyczny
        public int Count()
        {
            return _connections.Count;
        }
        public object GetRawConnection(string sessionId)
        {
            _connections.TryGetValue(sessionId, out var c);
            return c;
        }

        // liczba aktywnych lease'ow
        public int ActiveLeaseCount => _activeLeases.Count;

        // czy istnieje choć jeden aktywny lease
        public bool AnyInUse() => !_activeLeases.IsEmpty;

        // zbiera diagnostykę połączeń i lease'ow per sesja
        public ErpSessionDiagnostics GetDiagnostics()
        {
            var diag = new ErpSessionDiagnostics
            {
                TotalConnections = _connections.Count,
                TotalActiveLeases = _activeLeases.Count,
                TotalLeaseRequests = TotalLeaseRequests,
                Sessions = new List<ErpSessionUsage>()
            };
            foreach (var kv in _connections)
            {
                var sid = kv.Key;
                var activeCount = 0;
                // Scans every lease for each connection. Leases whose session has no connection
                // count in TotalActiveLeases but get no Sessions row. Example: connections A and B
                // with leases for A, A and C give TotalActiveLeases 3, A 2 and B 0.
                foreach (var lease in _activeLeases)
                    if (lease.Value == sid) activeCount++;
                diag.Sessions.Add(new ErpSessionUsage
                {
                    SessionId = sid,
                    ActiveLeases = activeCount
                });
            }
            return diag;
        }

        #endregion
    }
}
