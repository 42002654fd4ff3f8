/*
 * Feeds fixed JSON texts to Json.NET and checks the members the answer classes expose. GetOrders
 * gives the status as an enum, InvoiceStatus and StatusReceipt give it as plain text, and AddOrder
 * gives it as its own nested enum. The second test reads one product-data text into two same-named
 * classes, one from the connector and one from the export side, and checks both the same way.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Responses;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using Newtonsoft.Json;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// BaseLinker's answers read as the connector reads them (Json.NET into the answer class,
    /// the status through the answers' own converter): an order with its lines, an error answer,
    /// the answers whose status the callers compare as text, and a product's images sent as a list.
    /// </summary>
    public class BaseLinkerAnswersTests
    {
        [Fact]
        public void Answers_YieldOrdersAndStatuses()
        {
            string orders = "{\"status\":\"SUCCESS\",\"orders\":[{\"order_id\":1630473,\"external_order_id\":\"A-77\",\"date_confirmed\":1700000000," +
                "\"delivery_price\":12.5,\"delivery_fullname\":\"Jan Kowalski\",\"invoice_nip\":\"5260000000\",\"want_invoice\":\"1\",\"extra_field_1\":\"15/B\"," +
                "\"products\":[{\"order_product_id\":991,\"product_id\":\"4021\",\"name\":\"Kubek\",\"sku\":\"KUB-1\",\"ean\":\"5901234123457\"," +
                "\"price_brutto\":24.6,\"tax_rate\":23,\"quantity\":2,\"weight\":0.3}]}]}";

            // The order, its delivery fields and its product line all come from this one text;
            // "want_invoice" and "invoice_nip" are present but are not checked.
            var answer = JsonConvert.DeserializeObject<GetOrders>(orders);

            Assert.Equal(ResponseStatus.SUCCESS, answer.status);
            var order = Assert.Single(answer.orders);
            Assert.Equal(1630473, order.order_id);
            // The JSON number 12.5 must come out equal to the decimal 12.5m, and 24.6 must come
            // out as 24.6m below.
            Assert.Equal(12.5m, order.delivery_price);
            Assert.Equal("15/B", order.extra_field_1);
            var line = Assert.Single(order.products);
            // product_id is sent as the string "4021" and stays text, while order_id and quantity
            // are read as whole numbers.
            Assert.Equal("4021", line.product_id);
            Assert.Equal(24.6m, line.price_brutto);
            Assert.Equal(2, line.quantity);
            Assert.Equal(23m, line.tax_rate);

            // An error answer carries no orders; only the converted status and the error code are
            // checked.
            var error = JsonConvert.DeserializeObject<GetOrders>("{\"status\":\"ERROR\",\"error_code\":\"ERROR_BAD_TOKEN\",\"error_message\":\"Invalid token\"}");
            Assert.Equal(ResponseStatus.ERROR, error.status);
            Assert.Equal("ERROR_BAD_TOKEN", error.error_code);

            Assert.Equal("SUCCESS", JsonConvert.DeserializeObject<InvoiceStatus>("{\"status\":\"SUCCESS\"}").status);
            Assert.Equal("ERROR", JsonConvert.DeserializeObject<StatusReceipt>("{\"status\":\"ERROR\",\"error_message\":\"x\"}").status);

            var added = JsonConvert.DeserializeObject<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddOrder>("{\"status\":\"SUCCESS\",\"order_id\":1630999}");
            // AddOrder's status is its own nested enum with a lowercase member, which "SUCCESS"
            // must map to, so it is compared with == rather than against ResponseStatus.
            Assert.True(added.status == ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddOrder.Status.success);
            Assert.Equal(1630999, added.order_id);
        }

        [Fact]
        public void ProductsData_KeepImagesSentAsAnArray()
        {
            string answer = "{\"status\":\"SUCCESS\",\"products\":{\"4021\":{\"sku\":\"KUB-1\",\"images\":[\"https://img.example/1.jpg\",\"https://img.example/2.jpg\"]," +
                "\"variants\":{\"77\":{\"variant_id\":77,\"sku\":\"KUB-1-R\"}}}}}";

            // Products are keyed by the product id as a string, and variants are keyed by the
            // number 77, so both dictionaries are indexed that way.
            var product = JsonConvert.DeserializeObject<GetProductsDataWarehouse>(answer).products["4021"];
            Assert.Equal(new[] { "https://img.example/1.jpg", "https://img.example/2.jpg" }, product.images);
            Assert.Equal("KUB-1-R", product.variants[77].sku);

            var exported = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse>(answer).products["4021"];
            Assert.Equal(new[] { "https://img.example/1.jpg", "https://img.example/2.jpg" }, exported.images);
            Assert.Equal("KUB-1-R", exported.variants[77].sku);
        }
    }
}
