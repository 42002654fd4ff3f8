using System.Data.SqlClient;

namespace erp_api.wapro.produkt
{
    /// <summary>
    /// What the product windows set on an article besides its own fields: the connection and
    /// transaction its writes go through (the ones the constructor took), and the producer's
    /// contractor id that the import keeps for SetProducent.
    /// </summary>
    public partial class produkty
    {
        public SqlConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }

        public SqlTransaction Transaction
        {
            get { return trans; }
            set { trans = value; }
        }

        public int Tw_idproducenta { get; set; }
    }
}
