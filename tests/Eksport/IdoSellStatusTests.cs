using ixraLio.Eksport.Interface.Status.Response.IdoSell;
using Newtonsoft.Json;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// IdoSell's reply to an order status change, as the status sender reads it.
    /// </summary>
    public class IdoSellStatusTests
    {
        [Fact]
        public void TheOrdersResultsOfAStatusChangeReplyAreRead()
        {
            string reply = "{\"results\":{\"ordersResults\":[{\"orderId\":\"shop-1234\",\"orderSerialNumber\":1234,\"orderStatus\":\"finished\"}]}}";

            var parsed = JsonConvert.DeserializeObject<Orders>(reply);

            string results = JsonConvert.SerializeObject(parsed.results);
            Assert.Contains("\"orderSerialNumber\":1234", results);
            Assert.Contains("\"orderStatus\":\"finished\"", results);
        }
    }
}
