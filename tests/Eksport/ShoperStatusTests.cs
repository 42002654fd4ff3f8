/*
 * Tests feed literal Shoper reply pages to the REST client's non-public generic
 * DeserializeResponse, closed over the page type, with no server involved. They check which status
 * is marked default, and that an option value with a fractional price change and a quoted count is
 * still read.
 */
using System;
using System.Linq;
using System.Reflection;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The reading of Shoper's order status list (statuses) and option value list (option-values),
    /// as the Shoper REST client reads each page of them.
    /// </summary>
    public class ShoperStatusTests
    {
        [Fact]
        public void TheDefaultStatusIsMarked()
        {
            // Only status 1 has "default":1, so exactly one id should be selected below.
            string reply = "{\"count\":2,\"pages\":1,\"page\":1,\"list\":["
                + "{\"status_id\":1,\"active\":1,\"default\":1,\"type\":1,\"translations\":{\"pl_PL\":{\"name\":\"Nowe\"}}},"
                + "{\"status_id\":2,\"active\":1,\"default\":0,\"type\":2,\"translations\":{\"pl_PL\":{\"name\":\"W realizacji\"}}}]}";
            Type type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Shops.ShoperREST", true);
            object client = Activator.CreateInstance(type, string.Empty, 0);

            // The method is an instance method and not public, so both binding flags are needed to
            // find it. It is closed over the status page type before Invoke.
            var page = (List)type.GetMethod("DeserializeResponse", BindingFlags.Instance | BindingFlags.NonPublic)
                .MakeGenericMethod(typeof(List)).Invoke(client, new object[] { reply, false });

            Assert.NotNull(page);
            // Arrays are compared whole, so a missing default status fails just as a second one
            // does.
            Assert.Equal(new[] { 1 }, page.list.Where(s => s._default == 1).Select(s => s.status_id).ToArray());
        }

        [Fact]
        public void AnOptionValueWithAFractionalPriceChange_IsRead()
        {
            // Here count is a quoted string while pages and page are numbers, and
            // change_price_value is 2.5. The page must deserialise despite both.
            string reply = "{\"count\":\"1\",\"pages\":1,\"page\":1,\"list\":["
                + "{\"ovalue_id\":7,\"option_id\":3,\"change_price_type\":1,\"change_price_value\":2.5,\"translations\":{\"pl_PL\":{\"value\":\"XL\"}}}]}";
            Type type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Shops.ShoperREST", true);
            object client = Activator.CreateInstance(type, string.Empty, 0);

            var page = (ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues.List)type.GetMethod("DeserializeResponse", BindingFlags.Instance | BindingFlags.NonPublic)
                .MakeGenericMethod(typeof(ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionValues.List)).Invoke(client, new object[] { reply, false });

            Assert.NotNull(page);
            // Single fails unless the list has exactly one entry, and then its Polish translation
            // must read "XL".
            Assert.Equal("XL", page.list.Single().translations.pl_PL.value);
        }
    }
}
