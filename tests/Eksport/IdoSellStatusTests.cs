/*
 * Deserialises two sample IdoSell replies with Newtonsoft.Json into the program's response types
 * and checks the values read out of them; no server is involved.
 */
using ixraLio.Eksport.Interface.Status.Response.IdoSell;
using Newtonsoft.Json;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// IdoSell's replies to an order status change and to a package query, as the status and
    /// waybill senders read them.
    /// </summary>
    public class IdoSellStatusTests
    {
        [Fact]
        public void TheOrdersResultsOfAStatusChangeReplyAreRead()
        {
            string reply = "{\"results\":{\"ordersResults\":[{\"orderId\":\"shop-1234\",\"orderSerialNumber\":1234,\"orderStatus\":\"finished\"}]}}";

            var parsed = JsonConvert.DeserializeObject<Orders>(reply);

            // results is serialised back to JSON and checked by substring, so the test holds
            // whatever type results has, as long as the serial number and the status come through.
            string results = JsonConvert.SerializeObject(parsed.results);
            Assert.Contains("\"orderSerialNumber\":1234", results);
            Assert.Contains("\"orderStatus\":\"finished\"", results);
        }

        [Fact]
        public void APackageReplyWithFractionalAmountsIsRead()
        {
            // The amounts carry fractions (149.99, 2.5, 2.8, 12.19, 14.99); 149.99 and 14.99 are
            // asserted exactly as decimals.
            string reply = "{\"results\":[{\"eventType\":\"order\",\"eventId\":1234,\"deliveryPackage\":{\"courierId\":10,"
                + "\"deliveryPackageId\":5511,\"deliveryPackageNumber\":\"PK-1\",\"deliveryPackageParameters\":{"
                + "\"cashOnDelivery\":149.99,\"cashOnDeliveryCurrency\":\"PLN\",\"deliveryWeight\":2.5,"
                + "\"shippingStoreCosts\":[{\"shippingStoreCostNet\":12.19,\"shippingStoreCostVat\":2.8,\"shippingStoreCostGross\":14.99}],"
                + "\"shippingCosts\":[{\"shippingCostNet\":12.19,\"shippingCostVat\":2.8,\"shippingCostGross\":14.99}]}}}]}";

            var parsed = JsonConvert.DeserializeObject<ixraLio.Eksport.Interface.Status.Response.IdoSell.Packages.Get.Packages>(reply);

            // Assert.Single checks that there is one result and returns it.
            var package = Assert.Single(parsed.results).deliveryPackage;
            Assert.Equal(5511, package.deliveryPackageId);
            Assert.Equal(149.99m, package.deliveryPackageParameters.cashOnDelivery);
            Assert.Equal(14.99m, Assert.Single(package.deliveryPackageParameters.shippingCosts).shippingCostGross);
        }
    }
}
