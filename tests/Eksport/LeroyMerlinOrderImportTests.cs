/*
 * Feeds one fixed order-list reply to the LeroyMerlin and BRW shop clients through their
 * non-public generic DeserializeResponse, reached by reflection. It checks that the fractional
 * promotion deduction of 12.45 is read into both clients' response types.
 */
using System;
using System.Reflection;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The reading of the marketplace's order list reply, as the LeroyMerlin order import reads it
    /// (and the BRW import, which gets the same reply shape).
    /// </summary>
    public class LeroyMerlinOrderImportTests
    {
        private const string Reply = "{\"orders\":[{\"order_id\":\"LM-1\",\"price\":99.90,"
            + "\"promotions\":{\"applied_promotions\":[],\"total_deduced_amount\":12.45}}],\"total_count\":1}";

        /// <summary>
        /// Finds the shop client by its name under ixraLio.Eksport.Shops and builds it with the
        /// constructor that fits ctorArgs. It then calls DeserializeResponse&lt;reply&gt;(Reply,
        /// false) and returns what that call gives.
        /// </summary>
        private static object Read(string shop, Type reply, params object[] ctorArgs)
        {
            Type type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Shops." + shop, true);
            object client = Activator.CreateInstance(type, ctorArgs);
            return type.GetMethod("DeserializeResponse", BindingFlags.Instance | BindingFlags.NonPublic)
                .MakeGenericMethod(reply).Invoke(client, new object[] { Reply, false });
        }

        [Fact]
        public void AnOrderListWithAFractionalPromotionDeductionIsRead()
        {
            // The two clients take different constructor arguments but read the same reply.
            var leroy = (ixraLio.Eksport.Shops.Response.LeroyMerlin.Orders.Orders)Read("LeroyMerlin",
                typeof(ixraLio.Eksport.Shops.Response.LeroyMerlin.Orders.Orders), "key", false, string.Empty, 1);
            Assert.NotNull(leroy);
            Assert.Equal(12.45m, Assert.Single(leroy.orders).promotions.total_deduced_amount);

            var brw = (ixraLio.Eksport.Shops.Response.BRW.Orders.Orders)Read("BRW",
                typeof(ixraLio.Eksport.Shops.Response.BRW.Orders.Orders), "key", string.Empty, 1);
            Assert.NotNull(brw);
            Assert.Equal(12.45m, Assert.Single(brw.orders).promotions.total_deduced_amount);
        }
    }
}
