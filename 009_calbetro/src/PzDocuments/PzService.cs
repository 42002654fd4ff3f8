/*
 * Implements IPZ as a stub: the caller can set connection info, connection, transaction and input
 * data, but AddPZ does not read any of them.
 */
using System.Collections.Generic;
using lormeVan.Set.Zamowienia;
using lormeVan.Set;
using lormeVan.Set.Connection;
using lormeVan.Set.PZ;

namespace PzDocuments
{
    class PzService : IPZ
    {
        private ConnectionInfo connectionInfo;
        public ConnectionInfo ConnectionInfo
        {
            get { return this.connectionInfo; }
            set { this.connectionInfo = value; }
        }

        private object conn;
        public object Conn
        {
            get { return this.conn; }
            set { this.conn = value; }
        }

        private object trans;
        public object Trans
        {
            get { return this.trans; }
            set { this.trans = value; }
        }

        private Wejcie dane;
        public Wejcie Dane
        {
            get { return this.dane; }
            set { this.dane = value; }
        }

        /// <summary>
        /// Always returns a new one-item list whose Message has Result false and a fixed text,
        /// whatever the order list or the testConnection flag; nothing is sent to the database.
        /// </summary>
        public List<Message> AddPZ(List<DropShippingOrder> dropShippingOrderList, bool testConnection)
        {
            return new List<Message> { new Message {Result = false, Msg = "FhCMpa96pmSfal3lBINKk66econAsO6KkKkFIG9ILxbMxjufJaC2GSHOXARXrHkpU6buWnUmlpn1I7iWPaSA8ZRSR3qNWZwy9quObvOkqNCtu6i6JFi8FK6YPQd4S6QeEIihHR85zqROEC4V72O16H50X0EULFRZNNbgqhXsW5nlxTwWJR6mNn5CxkPe"} };
        }
    }
}
