/*
 * Runs deferred ERP updates one at a time on a single background thread. Enqueue adds a batch
 * under the shared lock and starts the worker if none is alive. Work then drains the queue,
 * calling Orders_cs.AddToERP outside the lock, and clears _working before it exits on an empty
 * queue. Start only stores the connection string, and the worker reads it again for each item, so
 * a later Start affects batches not yet dequeued.
 */
using System.Collections.Generic;
using System.Threading;

namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Kolejka aktualizacji ERP po nadaniu paczek z opcją LaterAddToERP: każdą wstawioną partię wątek
    /// w tle przekazuje do Orders_cs.AddToERP, jedną po drugiej. IsBusy trwa, dopóki coś czeka lub
    /// jest w toku, więc okno nie zamyka się w trakcie.
    /// </summary>
    public static class ErpQueue
    {
        private static readonly object _lock = new object();
        private static readonly Queue<UniversalControl.InuputMakeShipping> _queue = new Queue<UniversalControl.InuputMakeShipping>();
        private static string _connStrEmo = string.Empty;
        private static Thread _worker;
        /// <summary>
        /// Set when the worker starts and cleared by Work once the queue is empty; IsBusy also
        /// checks Count, so a queued batch not yet taken counts as busy.
        /// </summary>
        private static bool _working;

        public static bool IsBusy
        {
            get { lock (_lock) return _working || _queue.Count > 0; }
        }

        public static void Start(string connStrEmo)
        {
            lock (_lock)
            {
                _connStrEmo = connStrEmo;
            }
        }

        public static void Enqueue(UniversalControl.InuputMakeShipping input)
        {
            lock (_lock)
            {
                _queue.Enqueue(input);
                if (_worker == null || !_worker.IsAlive)
                {
                    _working = true;
                    _worker = new Thread(Work) { IsBackground = true, Name = "ErpQueue" };
                    _worker.Start();
                }
            }
        }

        private static void Work()
        {
            while (true)
            {
                UniversalControl.InuputMakeShipping input;
                string connStrEmo;
                lock (_lock)
                {
                    if (_queue.Count == 0)
                    {
                        _working = false;
                        return;
                    }
                    input = _queue.Dequeue();
                    connStrEmo = _connStrEmo;
                }
                // The call runs outside the lock so Enqueue and IsBusy are not blocked during a
                // long ERP update. A failure is only written to the batch's event log, if it has
                // one, and the loop goes on to the next batch.
                try
                {
                    Orders_cs.AddToERP(input, connStrEmo);
                }
                catch (System.Exception ex)
                {
                    input.evLog?.WriteEntry("Błąd aktualizacji ERP z kolejki. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }
        }
    }
}
