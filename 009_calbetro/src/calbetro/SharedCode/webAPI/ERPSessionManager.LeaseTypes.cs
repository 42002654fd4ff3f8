/*
 * Holds the result type of StartSoftLease and the disposable handle that UseConnection returns;
 * disposing a ConnectionLease hands its id back to the manager's Release.
 */
using System;
using System.Collections.Concurrent;

namespace calbetro.SharedCode.webAPI
{
    public partial class ERPSessionManager
    {
        public class SoftLeaseResult
        {
            public Guid? LeaseId { get; set; }
            public bool IsReconnect { get; set; }
        }

        public sealed class ConnectionLease : IDisposable
        {
            private readonly ERPSessionManager _manager;
            private readonly Guid _leaseId;
            private int _disposed; // 0=aktywny 1=Dispose wywołany

            internal ConnectionLease(ERPSessionManager manager, Guid leaseId)
            {
                _manager = manager;
                _leaseId = leaseId;
            }

            public void Dispose()
            {
                // Exchange flips 0 to 1 only once, so only the first Dispose calls Release, even
                // across threads.
                if (System.Threading.Interlocked.Exchange(ref _disposed, 1) == 0)
                    _manager.Release(_leaseId);
            }
        }
    }
}
