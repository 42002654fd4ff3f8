using System.Linq;
using bralaVik.Rejestry.Helpers;
using ixraLio.Parcel.Formatki;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using Xunit;
using static wapro2sklep.tests.Parcel.CourierSettingsWindowsTests;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// The parcel window (PackageSizes_cs) as Orders_cs opens it for an order without package sizes: the
    /// manual editor, loading from the SQL Server stand-in.
    /// </summary>
    [Collection("Windows Forms display")]
    public class PackageSizesWindowTests
    {
        [Fact]
        public void CashOnDelivery_TheParcelGetsTheAmountTypedInTheBox_ElseTheOrdersExactAmount()
        {
            using (var sql = new TdsLoginServer())
            using (var form = new PackageSizes_cs("Sklep", sql.ConnStr, 1, new bralaVik.Helpers.New.EventLogHelper())
            {
                uDeliveryMain = new Delivery(sql.ConnStr, "Delivery", 1), IsCOD = true, Amount = 123.60m, ErpNumber = "ZK 5/2026"
            })
            {
                form.Show();
                var bar = Field<RadWaitingBar>(form, "radWaitingBar1");
                Pump(() => !bar.IsWaiting);

                // Left as shown ("124"): the order's amount.
                Assert.Equal(123.60m, form.GetManyPackages().Single().Amount);

                // Typed by the user.
                var cod = Field<RadTextBox>(form, "txtCOD");
                cod.Text = "150";
                cod.Modified = true;
                Assert.Equal(150m, form.GetManyPackages().Single().Amount);
            }
        }
    }
}
