/*
 * Response envelope holding a status code and the stock records that GetStocks reads.
 */
namespace ixraLio.objekty.online.WeldaLio.StocksJSON
{
    public class Class1
    {
        public int status { get; set; }
        public Result[] result { get; set; }
    }
}
