/*
 * Checks two steps the parcel window's order list goes through. LoadOrders answers each query by
 * matching a piece of its SQL text and returning rows built from model objects. PrepereAddress
 * splits an address's lines into postal code and town. Rows turns the objects into a DataTable, so
 * each answer has a column for each property the loader may read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bralaVik.Rejestry.Helpers;
using ixraLio.Parcel;
using ixraLio.Parcel.Formatki;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// Przesyłki > Zamówienia loads its orders with Orders_cs.LoadOrders, from the SQL Server stand-in, which
    /// answers with the rows a test gives.
    /// </summary>
    public class OrderLoadTests
    {
        /// <summary>A table with a column for each simple property of the items' type.</summary>
        static DataTable Rows<T>(params T[] items)
        {
            var t = new DataTable();
            // Only writable properties of a value type or string become columns, so lists and
            // other reference-typed members are skipped.
            var props = typeof(T).GetProperties().Where(p => p.CanWrite && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))).ToList();
            // DataTable columns can't be Nullable<T>, so a nullable property such as int? gets a
            // column of its underlying type.
            foreach (var p in props) t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            // Values keep the property order used for the columns, and a null becomes DBNull so
            // the row accepts it.
            foreach (var i in items) t.Rows.Add(props.Select(p => p.GetValue(i) ?? DBNull.Value).ToArray());
            return t;
        }

        [Fact]
        public void AnOrderWithoutDeliveryMethod_DoesNotStopTheOthersFromLoading()
        {
            using (var sql = new TdsLoginServer())
            {
                // Each query is answered by a substring of its text: orders, deliveries or
                // shippings, and null for anything else. Order 501 has no delivery method, while
                // 502 names "Kurier DPD", the name of the Delivery row, whose shipping 3 is the
                // active Shippings row.
                sql.Results = q =>
                    q.Contains("zamowienia_erp") ? Rows(
                        new UniversalControl.Order { Id = 501, Number = "ZK 1/2026", Setting = 1, DeliveryMethod = null, DeliveryAddressId = 71, Amount = 10m },
                        new UniversalControl.Order { Id = 502, Number = "ZK 2/2026", Setting = 1, DeliveryMethod = "Kurier DPD", DeliveryAddressId = 72, Amount = 20m }) :
                    q.Contains("[dbo].[Deliveries]") ? Rows(new ixraLio.Parcel.model.Delivery { delivery_Id = 8, delivery_Name = "Kurier DPD", delivery_Setting = 1, delivery_Template = 7, delivery_Shipping = 3 }) :
                    q.Contains("[dbo].[Shippings]") ? Rows(new ixraLio.Parcel.model.Shipping { Id = 3, Name = "DPD", Active = true, TypeShipping = 2 }) : null;

                // The templates carry {0} and @p0 placeholders for the loader to fill; only the
                // order query matches the lambda, so the flag, item and address queries get null.
                var output = Orders_cs.LoadOrders(new UniversalControl.InuputOrder
                {
                    IdUstawienia = 1, IdProgramu = 3, Settings = new List<int> { 1 }, ErpDB = "ERP", Days = 7,
                    QueryFlag = "SELECT * FROM flagi_erp_{0}",
                    QueryOrder = "SELECT * FROM zamowienia_erp WHERE Dni = @p0",
                    QueryItem = "SELECT * FROM pozycje_erp WHERE OrderID IN ({0})",
                    QueryDelivery = "SELECT * FROM adresy_erp WHERE Id IN ({0})",
                    uDeliveryMain = new Delivery(sql.ConnStr, "Delivery", 1),
                    lTypes = new List<Shipping.PackageType>(),
                    evLog = new bralaVik.Helpers.New.EventLogHelper()
                }, sql.ConnStr);

                // Msg is the assertion message, so a failure shows the loader's own error text;
                // the list must still come back, holding 502 alone.
                Assert.False(output.Error, output.Msg);
                Assert.Equal(new[] { 502 }, output.lOrders.Select(o => o.Id).ToArray());
            }
        }

        /// <summary>The window then fills each delivery address in from its lines (Orders_cs.PrepereAddress).</summary>
        [Fact]
        public void AnAddressWithoutCountry_GetsItsTownFromTheLastLine()
        {
            // Kraj is empty and the last line is "80-001 Gdańsk", so the expected code and town
            // are the two parts of that line.
            var address = Orders_cs.PrepereAddress(new UniversalControl.MiejsceDostawy
            {
                Id = 71, Nazwa = "Jan Kowalski", Linia2 = "Leśna 2", Linia3 = "80-001 Gdańsk", LiniaCalosc = "Leśna 2 80-001 Gdańsk", Kraj = ""
            }, new bralaVik.Helpers.New.EventLogHelper());

            Assert.Equal("80-001", address.KodPocztowy);
            Assert.Equal("Gdańsk", address.Miejscowosc);
        }
    }
}
