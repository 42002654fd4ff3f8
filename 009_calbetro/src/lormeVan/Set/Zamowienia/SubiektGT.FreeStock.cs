/*
 * Returns an item's free stock in one warehouse, meaning the on-hand amount minus the reserved
 * amount from tw_Stan, through the class's shared Conn and Trans, so the read runs inside the
 * current transaction.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using lormeVan.Common.Extensions;
namespace lormeVan.Set.Zamowienia
{
    public partial class SubiektGT : IZamowienia, IDisposable
    {
        private decimal GetQty(int towarId, int magazynId)
        {
            decimal retVal = 0;
            try
            {
                // The SELECT assigns into @Stan rather than returning rows. For example, a stock
                // of 10 with 3 reserved gives 7.
                using (SqlCommand Command = new SqlCommand(@"Select @Stan = st_Stan-st_StanRez from tw_Stan 
                                                        Where  st_MagId = @MagazynId and st_TowId=@IdTowar", (SqlConnection)Conn))
                {
                    Command.CommandType = CommandType.Text;
                    Command.Transaction = (SqlTransaction)Trans;
                    Command.Parameters.Add("@IdTowar", SqlDbType.Int).Value = towarId;
                    Command.Parameters.Add("@MagazynId", SqlDbType.Int).Value = magazynId;
                    Command.Parameters.Add("@Stan", SqlDbType.Money);
                    Command.Parameters["@Stan"].Direction = ParameterDirection.InputOutput;
                    // When no row matches, @Stan keeps this 0.
                    Command.Parameters["@Stan"].Value = 0;
                    Command.ExecuteNonQuery();
                    // A NULL result converts to an empty string, TryParse fails, and retVal is 0.
                    decimal.TryParse(Command.Parameters["@Stan"].Value.ToString(), out retVal);
                }
            }
            catch (Exception)
            {
            }
            // Any exception also yields 0.
            return retVal;
        }
    }
}
