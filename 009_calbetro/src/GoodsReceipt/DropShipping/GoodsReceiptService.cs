/*
 * Implements IPZ for drop-shipping goods receipts. It holds source and destination connection
 * info, plus a connection, a transaction, input data and error text as plain settable properties.
 * Both receipt operations ignore their arguments and this state, and return a one-item list
 * holding a failure Message with fixed text.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using lormeVan.Set.PZ;
using Zamowienia = lormeVan.Set.Zamowienia;
using Connection = lormeVan.Set.Connection;
using PZ = lormeVan.Set.PZ;

namespace GoodsReceipt.DropShipping
{
    internal class GoodsReceiptService : IPZ
    {
        public Zamowienia.ConnectionInfo SourceConnectionInfo { get; set; }
        public Zamowienia.ConnectionInfo DestinationConnectionInfo { get; set; }

        private string _errMsg;
        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }
        /// <summary>
        /// Typed as object, so any kind of connection can be assigned; nothing in this class reads
        /// it.
        /// </summary>
        private object _conn = null;
        public object Conn
        {
            get { return _conn; }
            set { _conn = value; }
        }
        private object _trans = null;
        public object Trans
        {
            get { return _trans; }
            set { _trans = value; }
        }
        private Connection.Wejcie _dane;
        public Connection.Wejcie Dane
        {
            get { return _dane; }
            set { _dane = value; }
        }
        /// <summary>
        /// Neither the order list nor the sort flag is read, so every call returns the same single
        /// failure message, even for null or empty input.
        /// </summary>
        public List<Message> AddPZ(List<Zamowienia.DropShippingOrder> lista, bool posortuj)
        {
            return new List<Message>
            {
                new Message
                {
                    Result = false,
                    Msg = "Okazało się że w tej wersji pracujemy na innych app_emoKopia.dlluj! Proszę uzyskać takie u dostarczyciela."
                }
            };
        }

        /// <summary>
        /// Gives the same fixed failure result as AddPZ, whatever orders or dane are passed.
        /// </summary>
        public List<Message> B2BPZ(List<Zamowienia.DropShippingOrder> zamowienia, PZ.Dane dane)
        {
            return new List<Message>
            {
                new Message
                {
                    Result = false,
                    Msg = "Okazało się że w tej wersji pracujemy na innych app_emoKopia.dlluj! Proszę uzyskać takie u dostarczyciela."
                }
            };
        }
    }
}
