/*
 * Runs the packing window end to end against a local courier HTTP server and a local SQL server,
 * then checks what the courier received. The SQL server's answers are picked by the query text:
 * the account settings, the delivery type, the item to pack, the flag, the order, the delivery and
 * shipping rows and the receiver's address. The order of steps matters. The courier URL and the
 * SQL answers are set before the window is made. The window is then shown and waited on until its
 * loading bar stops. The item is scanned, and only then is the finish button clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using bralaVik.Rejestry.Helpers;
using ixraLio.Parcel.Formatki;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Wapro;
using Xunit;
using static wapro2sklep.tests.Parcel.CourierSettingsWindowsTests;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// Packing (w_spakuj_cs → w_pakuj_item_cs): after every item is scanned, "Zakończ" sends the order's
    /// parcel to its courier with the login and sender saved in the courier account's settings, read
    /// from the SQL Server stand-in; the courier is a local server.
    /// </summary>
    [Collection(CourierServer.SettingsCollection)]
    public class PackingCourierTests
    {
        /// <summary>A table with a column for each simple property of the items' type.</summary>
        static DataTable Rows<T>(params T[] items)
        {
            var t = new DataTable();
            // Only writable value-type and string properties become columns; nullable types use
            // their underlying type and nulls become DBNull.
            var props = typeof(T).GetProperties().Where(p => p.CanWrite && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))).ToList();
            foreach (var p in props) t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var i in items) t.Rows.Add(props.Select(p => p.GetValue(i) ?? DBNull.Value).ToArray());
            return t;
        }

        /// <summary>The table with one more column of the same value in every row (a key the model doesn't name).</summary>
        static DataTable With(DataTable t, string column, object value)
        {
            // The column type comes from value, so a null value would throw here; the table is
            // changed in place and returned so calls can be chained.
            t.Columns.Add(column, value.GetType());
            foreach (DataRow r in t.Rows) r[column] = value;
            return t;
        }

        /// <summary>
        /// Pairs a setting name with its value as HelpersRejestry.Encode returns it, the form
        /// SettingRows is given for the account's rows.
        /// </summary>
        static (string, string) Coded(string name, string value) => (name, HelpersRejestry.Encode(value, true, false, "string"));

        [Fact]
        public void FinishingPacking_SendsTheParcelWithTheAccountsLoginAndSender()
        {
            // Token, capabilities and shipments get JSON answers, the shipment one with status
            // 201; any other path gets a short application/pdf body.
            using (var courier = new CourierServer(c =>
                c.PathAndQuery == "/oauth/token" ? (200, "application/json", "{\"access_token\":\"T0K\",\"expires_in\":3600}") :
                c.PathAndQuery == "/api/rest/capabilities" ? (200, "application/json", "{}") :
                c.PathAndQuery == "/api/rest/shipments" ? (201, "application/json", "{\"id\":\"S1\",\"tracking_number\":\"TRK1\"}") :
                (200, "application/pdf", "%PDF")))
            using (var sql = new TdsLoginServer())
            {
                // Points the Furgonetka URL setting at the local server before the window is made,
                // so the courier calls land there.
                CourierServer.PointSetting("Parcel_FurgonetkaUrl", courier.Url);
                // The Furgonetka account (Shipping 3) as its window saves it, and the program's main settings.
                var account = SettingRows(@"ListaDelivery\Delivery\3", Coded("Furgonetka_UserName", "client-7"), Coded("Furgonetka_Pwd", "secret-7"),
                    Coded("Shipper_name", "Sklep Kubek"), Coded("Shipper_street", "Polna"), Coded("Shipper_houseNumber", "5"), Coded("Shipper_city", "Kraków"),
                    Coded("Shipper_postalCode", "31-462"), Coded("Shipper_country", "PL"), Coded("Shipper_contactPhone", "600000001"), Coded("Shipper_contactEmail", "biuro@example.com"));
                // Settings queries are told apart by their key: the account key returns the
                // encoded login and sender, and any other key returns main settings with
                // EnableGeneratePacking on. The name "Furgonetka DPD" links the order, the
                // Deliveries row and the DeliveryType. Template 1000001 is the DeliveryType Id,
                // and shipping 3 is both the account key's number and the Shippings row.
                sql.Results = q =>
                    q.Contains("sklepy_ustawienia") ? (q.Contains(@"ListaDelivery\Delivery\3") ? account : SettingRows(@"Delivery\Delivery", ("EnableGeneratePacking", "True"))) :
                    q.Contains("[IsSystem]") ? Rows(new ixraLio.Parcel.model.DeliveryType { Id = 1000001, Currier = 11, Name = "Furgonetka DPD", SKU = "dpd" }) :
                    q.Contains("pozycje_do_pakowania") ? Rows(new UniversalControl.ItemPack { OrderID = 501, LP = 1, Name = "Kubek", SKU = "KUB-1", EAN = "590", Qty = 1 }) :
                    q.Contains("flagi_erp") ? Rows(new UniversalControl.Flag { Id = 1, Name = "Spakowane" }) :
                    q.Contains("[dbo].[zamowienia]") ? With(Rows(new model.zamowienia { lz_Id = 1, lz_Zamowienie = 501, lz_Sklep = 1, lz_Dostawa = "Furgonetka DPD", lz_NumerERP = "ZK 5/2026" }), "sklepy_s_Id", 1) :
                    q.Contains("[dbo].[Deliveries]") ? Rows(new model.Delivery { delivery_Id = 8, delivery_Name = "Furgonetka DPD", delivery_Setting = 1, delivery_Template = 1000001, delivery_Shipping = 3,
                        delivery_ShipmentWeight = 2, delivery_ShipmentWidth = 10, delivery_ShipmentHeight = 20, delivery_ShipmentDepth = 30 }) :
                    q.Contains("[dbo].[Shippings]") ? Rows(new model.Shipping { Id = 3, Name = "Furgonetka", Active = true, TypeShipping = 11 }) :
                    q.Contains("adresy_dostawy") ? Rows(new UniversalControl.MiejsceDostawy { Id = 77, Nazwa = "Jan Kowalski", Ulica = "Leśna", NrDomu = "2", NrLokalu = "4", Miejscowosc = "Gdańsk", KodPocztowy = "80-001", Kraj = "PL" }) : null;

                // As w_spakuj_cs builds it for the orders ticked for packing.
                var order = new w_spakuj_cs.Packing { Id = 501, Pack = true, Number = "ZK 5/2026", DeliveryMethod = "Furgonetka DPD", DeliveryAddressId = 77, Email = "jan@example.com", Phone = "600100200", Currency = "PLN", Amount = 120m, Setting = 1 };
                // One Delivery object serves as uDeliveryMain and as the source of PackServices.
                var uDelivery = new Delivery(sql.ConnStr, "Delivery", 1);
                // The address query has an id list {0}, a base name {1} and the @p0 parameter; its
                // text contains "adresy_dostawy", so it gets the row for Id 77.
                using (var form = new w_pakuj_item_cs("SELECT * FROM pozycje_do_pakowania", sql.ConnStr, sql.ConnStr, "SELECT * FROM flagi_erp_{0}", "ERP")
                {
                    IdProgramu = 3, uDeliveryMain = uDelivery, PackServices = uDelivery.PackServices, IdUstawienia = 1, evLog = new bralaVik.Helpers.New.EventLogHelper(),
                    Orders = new List<w_spakuj_cs.Packing> { order }, QueryDeliveryAddress = "SELECT * FROM adresy_dostawy WHERE Id IN ({0}) AND Baza = '{1}' AND Sklep = @p0", ERPDB = "ERP"
                })
                {
                    form.Show();
                    var bar = Field<RadWaitingBar>(form, "radWaitingBar1");
                    // Items load in the background; scanning before the bar stops could find no
                    // item to match.
                    Pump(() => !bar.IsWaiting);
                    // Scans the SKU of the only item, so every item is packed when the finish
                    // button is pressed.
                    form.Packing("KUB-1");
                    Field<RadButton>(form, "butEnd").PerformClick();
                    // The courier calls are read only once the window has closed or hidden after
                    // finishing.
                    Pump(() => form.IsDisposed || !form.Visible);

                    var calls = courier.Calls.ToList();
                    // The token request must use Basic authentication from the decoded account
                    // login, "client-7:secret-7" as UTF-8 then Base64.
                    Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("client-7:secret-7")), calls.First(c => c.PathAndQuery == "/oauth/token").Headers["Authorization"]);
                    string shipment = calls.Single(c => c.PathAndQuery == "/api/rest/shipments").Body;
                    Assert.Contains("\"name\":\"Sklep Kubek\"", shipment);
                    // The sender's postal code 31-462 reaches the courier without its dash, and
                    // street and house number are joined as "Polna 5".
                    Assert.Contains("\"postal_code\":\"31462\"", shipment);
                    Assert.Contains("\"line1\":\"Polna 5\"", shipment);
                    // Gdańsk is the receiver's town from the address row, not the sender's Kraków.
                    Assert.Contains("\"city\":\"Gdańsk\"", shipment);
                    Assert.Contains("\"line1\":\"Leśna 2/4\"", shipment);   // the receiver's house and flat number
                }
            }
        }
    }
}
