/*
 * Opens three Telerik forms against a TdsLoginServer whose Results function maps the text of each
 * query to a DataTable. It then reads the forms' private controls by reflection to check what
 * loading put there. Forms that load in the background are shown first, and the message loop is
 * pumped until their waiting bar stops. The printer test then selects a row to start a second
 * load. Table builds tables from a compact column spec, and SettingRows builds them from name and
 * value pairs in the sklepy_ustawienia layout.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using ixraLio.Parcel.Formatki;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using Xunit;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// Przesyłki > Ustawienia (config_cs), a courier account (spedytorzy_cs) and a template's editor (szablon),
    /// built as Form1 and szablony_cs build them, loading from the SQL Server stand-in, which answers with the
    /// rows a test gives.
    /// </summary>
    [Collection("Windows Forms display")]
    public class CourierSettingsWindowsTests
    {
        /// <summary>
        /// Reads a private instance field by its exact name; GetField returns null for an unknown
        /// name, so a renamed control shows up as a NullReferenceException rather than an assertion
        /// failure.
        /// </summary>
        internal static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>A table of the given columns (name, type) and rows.</summary>
        internal static DataTable Table(string columns, params object[][] rows)
        {
            var t = new DataTable();
            // Each spec is "name" or "name:type": with no type the column is string, int, bool,
            // decimal and guid map to their types, and any other suffix gives DateTime;
            // "Id:int,ComputerId" gives an int and a string column.
            foreach (var c in columns.Split(','))
            {
                var p = c.Split(':');
                t.Columns.Add(p[0], p.Length == 1 ? typeof(string) : p[1] == "int" ? typeof(int) : p[1] == "bool" ? typeof(bool) : p[1] == "decimal" ? typeof(decimal) : p[1] == "guid" ? typeof(Guid) : typeof(DateTime));
            }
            // Null cells are stored as DBNull.Value, the DataTable's empty value.
            foreach (var r in rows) t.Rows.Add(r.Select(v => v ?? DBNull.Value).ToArray());
            return t;
        }

        /// <summary>Settings rows (sklepy_ustawienia) of one section.</summary>
        internal static DataTable SettingRows(string path, params (string name, string value)[] values) =>
            Table("su_Id:int,su_Sklep:int,su_Name,su_Path,su_Value,su_DisplayName",
                values.Select((v, i) => new object[] { i + 1, null, v.name, path, v.value, null }).ToArray());

        /// <summary>
        /// Runs the message loop until done() holds, at most 300 rounds with a 20 ms sleep, about
        /// six seconds; on timeout it returns without failing, so the assertions after it are what
        /// report the problem.
        /// </summary>
        internal static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void ShippingSettings_LoadTheSavedFlagsAndThePrintersWithTheirLabels()
        {
            using (var sql = new TdsLoginServer())
            {
                // The branches are tried in order and match by substring of the query text, so the
                // first match wins and any other query gets null.
                sql.Results = q =>
                    q.Contains("sklepy_ustawienia") ? SettingRows(@"Delivery\Delivery", ("ShowImage", "True"), ("Days", "5"), ("DoNotPrintLabelWhenPacking", "True")) :
                    q.Contains("[TypePrint]") ? Table("Id:int,ComputerId,PrintId,SizePrint,TypePrint:int,Setting:int", new object[] { 4, "PAK1", "Zebra", "A4", 2, 1 }) :
                    q.Contains("[TypeLabel]") ? Table("Id:int,PrintId:int,TypeLabel:int", new object[] { 9, 4, 3 }) : null;

                using (var form = new config_cs(sql.ConnStr, sql.ConnStr, "ERP", 1, 3) { uDelivery = new Delivery(sql.ConnStr, "Delivery", 1), evLog = new bralaVik.Helpers.New.EventLogHelper() })
                {
                    form.Show();
                    var bar = Field<RadWaitingBar>(form, "radWaitingBar1");
                    // Show starts the load, and the waiting bar stopping is taken as the sign that
                    // it has finished.
                    Pump(() => !bar.IsWaiting);

                    Assert.False(bar.IsWaiting);
                    Assert.True(Field<RadCheckBox>(form, "chkShowImage").Checked);
                    Assert.True(Field<RadCheckBox>(form, "chkDoNotPrintLabelWhenPacking").Checked);
                    // The text "5" of the Days row is expected as the decimal 5 in the spin
                    // editor, and the "True" values as checked boxes.
                    Assert.Equal(5m, Field<RadSpinEditor>(form, "spinDays").Value);

                    // The one printer row comes from the [TypePrint] table; its Id 4 links it to
                    // the label row whose PrintId is 4.
                    var printers = Field<RadGridView>(form, "dGVPrinters");
                    var printer = printers.Rows.Single();
                    Assert.Equal("Zebra", printer.Cells["PrintId"].Value);
                    Assert.Equal(2, printer.Cells["TypePrint"].Value);
                    Assert.Equal("PAK1", printer.Cells["ComputerId"].Value);

                    // The user picks the printer: its label types load.
                    printer.IsSelected = false;
                    // Clearing the selection first makes setting it again a real change, so the
                    // form's selection handling runs.
                    printer.IsSelected = true;
                    Pump(() => Field<RadGridView>(form, "dGVLabels").Rows.Count > 0);
                    // TypeLabel 3 comes from the [TypeLabel] row tied to printer 4.
                    Assert.Equal(3, Field<RadGridView>(form, "dGVLabels").Rows.Single().Cells["TypeLabel"].Value);
                    form.Close();
                }
            }
        }

        [Fact]
        public void FurgonetkaAccount_ShowsItsPageWithTheSavedClientIdAndSecret()
        {
            using (var sql = new TdsLoginServer())
            {
                // Values are stored encoded with HelpersRejestry.Encode under the path of account
                // 3; the form is expected to show the plain text.
                sql.Results = q => q.Contains("sklepy_ustawienia") ? SettingRows(@"ListaDelivery\Delivery\3",
                    ("Furgonetka_UserName", HelpersRejestry.Encode("client-7", true, false, "string")), ("Furgonetka_Pwd", HelpersRejestry.Encode("secret-7", true, false, "string"))) : null;

                // As Form1 opens a courier account of its Przesyłki list (Form1.MarketPlaceAndShippingMenus.cs, ChildrenShipping_Click).
                using (var form = new spedytorzy_cs(sql.ConnStr) { Key = (int)ixraLio.Parcel.Shipping.Curriers.Furgonetka, uDelivery = new Delivery(sql.ConnStr, "ListaDelivery", 1, 3), evLog = new bralaVik.Helpers.New.EventLogHelper() })
                {
                    // There is no waiting bar to watch here; a single DoEvents pass lets pending
                    // handlers run before the checks.
                    form.Show();
                    Application.DoEvents();

                    var pages = Field<RadNavigationView>(form, "rNVSpedytorzy");
                    // Key selects the Furgonetka page, and pages of other couriers, such as GLS,
                    // are not expected among the pages.
                    Assert.Equal("Furgonetka", pages.SelectedPage.Text);
                    Assert.DoesNotContain(pages.Pages.Cast<RadPageViewPage>(), p => p.Text == "GLS");
                    // Controls are found by their setting name, searching nested containers as
                    // well.
                    Assert.Equal("client-7", pages.SelectedPage.Controls.Find("Furgonetka_UserName", true).Single().Text);
                    Assert.Equal("secret-7", pages.SelectedPage.Controls.Find("Furgonetka_Pwd", true).Single().Text);
                    form.Close();
                }
            }
        }

        [Fact]
        public void TemplateEditor_LoadsTheTemplateAndItsUsersPrinters()
        {
            // A fresh Guid ties the user row to the printer row in this test.
            var anna = Guid.NewGuid();
            using (var sql = new TdsLoginServer())
            {
                // The rows link up: the template's delivery_Shipping 3 matches account Id 3, and
                // its delivery_Id 7 matches DeliveryId 7 in the printer row and DeliveryID on the
                // form.
                sql.Results = q =>
                    q.Contains("[delivery_TypePrinter]") ? Table("delivery_Id:int,delivery_Name,delivery_Setting:int,delivery_PaymentOnDelivery:bool,delivery_ShipmentInsurance:bool,delivery_ShipmentWeight:decimal,delivery_ShipmentHeight:decimal,delivery_ShipmentWidth:decimal,delivery_ShipmentDepth:decimal,delivery_Template:int,delivery_PackageSize:int,delivery_Shipping:int,delivery_Label:int,delivery_TypePrinter:int",
                        new object[] { 7, "Kurier GLS", 1, true, false, 1.5m, 10m, 20m, 30m, 16, 1, 3, 3, 0 }) :
                    q.Contains("[ShippingERP]") ? Table("Id:int,Name,Active:bool,TypeShipping:int,Flag:int,ShippingERP:int", new object[] { 3, "GLS konto", true, 5, 0, 0 }) :
                    q.Contains("[DeliveryId]") ? Table("Id:int,ComputerId,PrintId,UserId:guid,DeliveryId:int", new object[] { 11, "PAK1", "Zebra", anna, 7 }) :
                    q.Contains("[IsAdmin]") ? Table("Id:guid,UserName,Pwd,IsAdmin:bool,FlagID:int,ComputerId,Printer,TypePrinter:int,IsAddressEditable:bool", new object[] { anna, "anna@example.com", "", false, 0, "PAK1", "", 0, false }) : null;

                using (var form = new szablon(sql.ConnStr, sql.ConnStr, false) { EmoProgramName = "Sklep", DeliveryName = "Kurier GLS", IdUstawienia = 1, DeliveryID = 7, evLog = new bralaVik.Helpers.New.EventLogHelper() })
                {
                    form.uDeliveryMain = new Delivery(sql.ConnStr, "Delivery", 1);
                    form.Show();
                    var bar = Field<RadWaitingBar>(form, "radWaitingBar1");
                    Pump(() => !bar.IsWaiting);

                    Assert.False(bar.IsWaiting);
                    // SelectedValue is the account's Id 3, not its name.
                    Assert.Equal(3, Field<RadDropDownList>(form, "cbShipping").SelectedValue);
                    // From delivery_ShipmentWeight 1.5 and delivery_PaymentOnDelivery true.
                    Assert.Equal(1.5m, Field<RadSpinEditor>(form, "nUDWeight").Value);
                    Assert.True(Field<RadCheckBox>(form, "chkCOD").Checked);
                    // The printer row and the user row share the Guid, so the grid is expected to
                    // show one user with the printer and computer of the [DeliveryId] row.
                    var user = Field<RadGridView>(form, "dGVUsers").Rows.Single();
                    Assert.Equal(anna, user.Cells["UserId"].Value);
                    Assert.Equal("Zebra", user.Cells["PrintId"].Value);
                    Assert.Equal("PAK1", user.Cells["ComputerId"].Value);
                }
            }
        }
    }
}
