using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using bralaVik.Rejestry.Helpers;
using Telerik.WinControls.UI;
using Xunit;
using SqlServerStandIn;
using P = wapro2sklep.Form1.parametryLiniiPolecen;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// Scheduled and command-line tasks: the "Harmonogram zadań" window writes the command line of
    /// a Windows task (TaskScheduler.GetArguments), the program hands its command line to
    /// Form1.OdpalanieParametrow, which reads it into Form1.parametryLiniiPolecen. Both check the
    /// database first (the shop name, the connection), so a TdsLoginServer stands for SQL Server.
    /// </summary>
    [Collection("Windows Forms display")]
    public class CommandLineTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();

        public CommandLineTests()
        {
            Reset();
        }

        public void Dispose()
        {
            Reset();
            sql.Dispose();
        }

        // The parsed switches and the connection are statics: back to their start values.
        internal static void Reset()
        {
            typeof(P).TypeInitializer.Invoke(null, null);
            StoredLogin.Clear();
            Form1.IsConnection = Form1.FirstRun = false;
            Form1.SklepId = 0;
            Form1.StateBSW = string.Empty;
            Form1.TypeBSWDoc = 0;
            Form1.czyJestPolaczenieAllegro = null;
        }

        // OdpalanieParametrow as Form1's constructor calls it, on a window that is not built.
        static void Start(params string[] args)
        {
            var form = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            typeof(Form1).GetMethod("OdpalanieParametrow", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new[] { "wapro2sklep.exe" }.Concat(args).ToArray() });
        }

        // The login switches for the test's server.
        string[] Login()
        {
            return new[] { "-i:=127.0.0.1," + sql.Port, "-m:=w2s", "-a:=False" };
        }

        // A Windows command line split as the program receives it: quotes group and are dropped.
        static string[] Argv(string line)
        {
            var args = new List<string>();
            var arg = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in line)
            {
                if (c == '"') { quoted = !quoted; any = true; }
                else if (c == ' ' && !quoted) { if (any) args.Add(arg.ToString()); arg.Clear(); any = false; }
                else { arg.Append(c); any = true; }
            }
            if (any) args.Add(arg.ToString());
            return args.ToArray();
        }

        // The command line the scheduler writes (GetArguments) for a task whose radio button and
        // boxes are ticked (the orders task back the shop's 5 days), as the program receives it.
        internal static string[] SchedulerArgs(TdsLoginServer sql, params string[] ticked)
        {
            using (var window = new Formatki.Harmonogram.TaskScheduler(sql.ConnStr, 0))
            {
                window.uProdukty = new Produkty(sql.ConnStr, "Produkty", 0) { ProduktyRoznicaJednostka = "MINUTE", ZamowieniaZPrzed = 5 };
                foreach (var name in ticked)
                {
                    var box = typeof(Formatki.Harmonogram.TaskScheduler).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                    if (box is RadRadioButton radio) radio.IsChecked = true;
                    else ((System.Windows.Forms.CheckBox)box).Checked = true;
                }
                return Argv((string)typeof(Formatki.Harmonogram.TaskScheduler).GetMethod("GetArguments", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null));
            }
        }

        [Fact]
        public void ProductTaskOfTheSchedulerStartsTheProductUpdateWithItsMethod()
        {
            // The login switches stand for the connection the program has stored.
            Start(Login().Concat(SchedulerArgs(sql, "rBProducts", "rBUpdateIncremential")).ToArray());

            Assert.True(Form1.IsConnection);
            Assert.True(P.Exit);
            Assert.Equal(P.Polecenia.Produkty, P.Polecenie);
            Assert.Equal(P.Metody.Przyrostowa, P.Metoda);
        }

        [Fact]
        public void ProductTaskOfTheSchedulerWithAnEncodedConnectionKeepsItsSwitches()
        {
            Start(Login().Concat(SchedulerArgs(sql, "rBProducts", "rBUpdateIncremential", "cBEncodeSQLConn")).ToArray());

            Assert.True(P.Exit);
            Assert.Equal(P.Metody.Przyrostowa, P.Metoda);
        }

        [Fact]
        public void OrderUpdateTaskOfTheSchedulerStartsTheOrderUpdateOverItsDaysInItsMode()
        {
            Start(Login().Concat(SchedulerArgs(sql, "rBOrders", "cBUpdateOrders", "cBUpdateOrdersOnlyFlag")).ToArray());

            Assert.True(P.Exit);
            Assert.Equal(P.Polecenia.Zamówienia, P.Polecenie);
            Assert.True(P.Update);
            Assert.Equal(5, P.Days);
            Assert.True(P.UpdateOrderOnlyStatus);
        }

        [Fact]
        public void IdListsKeepEachIdOnceAndSplitNumbersFromIds()
        {
            Start(Login().Concat(new[] { "--id:12", "--id:13,FV/1,13,fv/1 ", "--marketplaceId:5", "--marketplaceId:6,x,6,7", "--skus:A1, a1,B2" }).ToArray());

            Assert.Equal(new[] { 12, 13 }, P.OneOrderIDs);
            Assert.Equal(new[] { "FV/1" }, P.Numbers);
            Assert.Equal(new[] { 5, 6, 7 }, P.MarketPlaceIDs);
            Assert.Equal(new[] { "a1", "b2" }, P.SKUs);
        }

        [Fact]
        public void LastCommandAndMethodWinUnknownSwitchesAreSkippedAndAShopNameIsLookedUp()
        {
            Start(Login().Concat(new[] { "--UpdateOrderOnlyPayment", "-Zamowienia", "-prod", "--incremental", "--accurate", "-WaproConf:Sklep A" }).ToArray());

            Assert.Equal(P.Polecenia.Zamówienia, P.Polecenie);
            Assert.Equal(P.Metody.Dokładna, P.Metoda);
            Assert.True(P.UpdateOrderOnlyPayment);
            // A status mode given first keeps the queue on order states.
            Assert.Equal((int)QueueSource.BSWState, Form1.TypeBSWDoc);
            // The shop's name is what the settings are looked up by.
            Assert.Contains(sql.Requests, r => r.Contains("Sklep A"));

            Reset();
            // Without the database's name the login is incomplete: no task switch is read.
            Start("-i:=127.0.0.1," + sql.Port, "-a:=False", "--FakturyImport");
            Assert.False(Form1.IsConnection);
            Assert.False(P.Exit);
            Assert.Equal(P.Polecenia.Produkty, P.Polecenie);
        }

        [Fact]
        public void ADatabaseNameHoldingHyphenELogsInWithItsPlainValues()
        {
            Start("-i:=127.0.0.1," + sql.Port, "-m:=Firma-eu", "-a:=False");

            Assert.True(Form1.IsConnection);
        }
    }
}
