using System.Data.SqlClient;

namespace erp_api.wapro.produkt
{
    /// <summary>
    /// What the new-pictures window (w_nowezdjecia) sets on a picture besides its own fields: the
    /// connection and transaction its reads and writes go through (the ones the constructor took),
    /// and the id of the article the picture is added for.
    /// </summary>
    public partial class zdjecia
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

        public int Zd_idtowar { get; set; }
    }
}
